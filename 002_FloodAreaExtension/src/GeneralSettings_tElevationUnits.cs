using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;


/// <remarks/>
[GeneratedCodeAttribute("xsd", "4.8.4084.0")]
[SerializableAttribute()]
[XmlType(AnonymousType = true)]
public enum GeneralSettings_tElevationUnits
{

  /// <remarks/>
  meter,

  /// <remarks/>
  centimeter,

  /// <remarks/>
  millimeter,

  /// <remarks/>
  yard,

  /// <remarks/>
  foot,

  /// <remarks/>
  inch,
}
