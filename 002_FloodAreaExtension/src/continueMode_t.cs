using System.CodeDom.Compiler;


/// <remarks/>
[GeneratedCodeAttribute("xsd", "4.8.4084.0")]
[System.SerializableAttribute()]
public enum continueMode_t
{

  /// <remarks/>
  absolute,

  /// <remarks/>
  relative,
}
