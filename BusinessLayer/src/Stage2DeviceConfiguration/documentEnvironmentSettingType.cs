using System.Xml.Serialization;

namespace MidaTra.RoleManagerTool.BusinessLayer.Stage2DeviceConfiguration
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.solvimextec.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class documentEnvironmentSettingType : abstractEnvironmentSettingType
    {
    }
}
