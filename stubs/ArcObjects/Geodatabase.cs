// Stand-in for ArcObjects' ESRI.ArcGIS.Geodatabase (ArcGIS Desktop is not available here):
// only the types and members that the product calls.
using System.Collections.Generic;

namespace ESRI.ArcGIS.Geodatabase
{
    public partial interface IGPName : ESRI.ArcGIS.esriSystem.IName
    {
        string Name { get; set; }
        string DisplayName { get; set; }
        string Description { get; set; }
        ESRI.ArcGIS.Geoprocessing.IGPFunctionFactory Factory { get; set; }
    }

    public partial interface IGPMessages
    {
        int Count { get; }
        IGPMessage GetMessage(int index);
        void AddError(int errorCode, string description);
    }

    public partial interface IGPMessage
    {
        bool IsError();
        string Description { get; }
        int ErrorCode { get; }
    }

    public partial class GPMessageClass : IGPMessage
    {
        internal bool error;
        public bool IsError() { return error; }
        public string Description { get; internal set; }
        public int ErrorCode { get; internal set; }
    }

    /// <summary>A list of messages; as one message it is an error when any of them is, with the first
    /// error's code and all error descriptions.</summary>
    public partial class GPMessagesClass : IGPMessages, IGPMessage
    {
        private readonly List<GPMessageClass> messages = new List<GPMessageClass>();
        public int Count { get { return messages.Count; } }
        public IGPMessage GetMessage(int index) { return messages[index]; }
        public void AddError(int errorCode, string description)
        {
            messages.Add(new GPMessageClass { error = true, ErrorCode = errorCode, Description = description });
        }
        public bool IsError() { return messages.Exists(m => m.error); }
        public string Description { get { return string.Join("\n", messages.FindAll(m => m.error).ConvertAll(m => m.Description)); } }
        public int ErrorCode { get { GPMessageClass first = messages.Find(m => m.error); return first == null ? 0 : first.ErrorCode; } }
    }

    public partial interface IEnumGPName
    {
        IGPName Next();
        void Reset();
    }

    public partial interface IGPValue
    {
        string GetAsText();
        IGPMessage SetAsText(string text);
    }

    public partial interface IGPDataType
    {
        IGPValue CreateValue(string text);
    }

    /// <summary>A tool value held as its text (a path, a number, a field name).</summary>
    public abstract partial class GPTextValue : IGPValue
    {
        private string text = "";
        public string GetAsText() { return text; }
        public IGPMessage SetAsText(string text) { this.text = text ?? ""; return new GPMessageClass(); }
    }

    /// <summary>A data type whose values are held as their text.</summary>
    public abstract partial class GPTextType<T> : IGPDataType where T : GPTextValue, new()
    {
        public IGPValue CreateValue(string text)
        {
            T value = new T();
            value.SetAsText(text);
            return value;
        }
    }

    public partial class DEFolder : GPTextValue { }
    public partial class DEFolderType : GPTextType<DEFolder> { }
    public partial class DERasterBand : GPTextValue { }
    public partial interface IDERasterBandType { }
    public partial class DERasterBandTypeClass : GPTextType<DERasterBand>, IDERasterBandType { }
    /// <summary>The field data type: its value is a field, named by its text.</summary>
    public partial class FieldType : GPTextType<FieldClass> { }
}
