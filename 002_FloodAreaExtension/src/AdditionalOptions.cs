using System.CodeDom.Compiler;
using System.Xml.Serialization;


/// <remarks/>
[System.SerializableAttribute()]
[XmlType(AnonymousType = true)]
[GeneratedCodeAttribute("xsd", "4.8.4084.0")]
public enum AdditionalOptions_tRainfallMode
{

  /// <remarks/>
  MM_H,

  /// <remarks/>
  QM_S,
}

/// <remarks/>
[System.SerializableAttribute()]
[XmlType(AnonymousType = true)]
[GeneratedCodeAttribute("xsd", "4.8.4084.0")]
public enum AdditionalOptions_tWaterLevelElevation
{

  /// <remarks/>
  absolute,

  /// <remarks/>
  relative,
}
