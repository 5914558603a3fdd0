using System;
using System.ComponentModel;
using System.Xml.Serialization;
using MidaTra.RoleManagerTool.BusinessLayer.Stage2DeviceConfiguration;

namespace MidaTra.RoleManagerTool.BusinessLayer.Stage2DeviceConfiguration
{

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class iPSecFilterType : INotifyPropertyChanged
    {

        private inetProtocolNameType inetProtocolVersionField;

        private iPSecFilterDestinationAddressType destinationAddressField;

        private iPSecFilterProtocolNameType protocolTypeField;

        private iPSecPortType sourcePortField;

        private iPSecPortType destinationPortField;

        private iPSecFilterActionNameType filterActionField;

        public iPSecFilterType()
        {
            this.inetProtocolVersionField = inetProtocolNameType.IPV4;
            this.protocolTypeField = iPSecFilterProtocolNameType.Any;
            this.filterActionField = iPSecFilterActionNameType.Permit;
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public inetProtocolNameType InetProtocolVersion
        {
            get
            {
                return this.inetProtocolVersionField;
            }
            set
            {
                this.inetProtocolVersionField = value;
                RaisePropertyChanged("InetProtocolVersion");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public iPSecFilterDestinationAddressType DestinationAddress
        {
            get
            {
                return this.destinationAddressField;
            }
            set
            {
                this.destinationAddressField = value;
                RaisePropertyChanged("DestinationAddress");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 2)]
        public iPSecFilterProtocolNameType ProtocolType
        {
            get
            {
                return this.protocolTypeField;
            }
            set
            {
                this.protocolTypeField = value;
                RaisePropertyChanged("ProtocolType");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 3)]
        public iPSecPortType SourcePort
        {
            get
            {
                return this.sourcePortField;
            }
            set
            {
                this.sourcePortField = value;
                RaisePropertyChanged("SourcePort");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 4)]
        public iPSecPortType DestinationPort
        {
            get
            {
                return this.destinationPortField;
            }
            set
            {
                this.destinationPortField = value;
                RaisePropertyChanged("DestinationPort");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 5)]
        public iPSecFilterActionNameType FilterAction
        {
            get
            {
                return this.filterActionField;
            }
            set
            {
                this.filterActionField = value;
                RaisePropertyChanged("FilterAction");
            }
        }
        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class iPSecFilterDestinationAddressType : INotifyPropertyChanged
    {

        private iPSecFilterDestinationAddressNameType addressTypeField;

        private string addressField;

        public iPSecFilterDestinationAddressType()
        {
            this.addressTypeField = iPSecFilterDestinationAddressNameType.Any;
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public iPSecFilterDestinationAddressNameType AddressType
        {
            get
            {
                return this.addressTypeField;
            }
            set
            {
                this.addressTypeField = value;
                RaisePropertyChanged("AddressType");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public string Address
        {
            get
            {
                return this.addressField;
            }
            set
            {
                this.addressField = value;
                RaisePropertyChanged("Address");
            }
        }
        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class iPSecPortType : INotifyPropertyChanged
    {

        private iPSecPortNumberType portTypeField;

        private int portNumberField;

        private bool portNumberFieldSpecified;

        public iPSecPortType()
        {
            this.portTypeField = iPSecPortNumberType.Any;
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public iPSecPortNumberType PortType
        {
            get
            {
                return this.portTypeField;
            }
            set
            {
                this.portTypeField = value;
                RaisePropertyChanged("PortType");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public int PortNumber
        {
            get
            {
                return this.portNumberField;
            }
            set
            {
                this.portNumberField = value;
                RaisePropertyChanged("PortNumber");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PortNumberSpecified
        {
            get
            {
                return this.portNumberFieldSpecified;
            }
            set
            {
                this.portNumberFieldSpecified = value;
                RaisePropertyChanged("PortNumberSpecified");
            }
        }
        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class iPSecIKEKeyType : INotifyPropertyChanged
    {

        private iKEVersionNameType versionField;

        private iKEAuthenticationNameType authenticationMethodField;

        private string preHashKeyField;

        private iKEIDType srcIDField;

        private iKEIDType remoteIDField;

        private ulong generateNewKeyDelayField;

        private bool enablePFSField;

        private iKETransformationsType transformationsField;

        public iPSecIKEKeyType()
        {
            this.versionField = iKEVersionNameType.IKEv1;
            this.authenticationMethodField = iKEAuthenticationNameType.Certificate;
            this.srcIDField = iKEIDType.IPAddress;
            this.remoteIDField = iKEIDType.IPAddress;
            this.generateNewKeyDelayField = ((ulong)(60));
            this.enablePFSField = false;
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public iKEVersionNameType Version
        {
            get
            {
                return this.versionField;
            }
            set
            {
                this.versionField = value;
                RaisePropertyChanged("Version");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public iKEAuthenticationNameType AuthenticationMethod
        {
            get
            {
                return this.authenticationMethodField;
            }
            set
            {
                this.authenticationMethodField = value;
                RaisePropertyChanged("AuthenticationMethod");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 2, DataType = "NMTOKEN")]
        public string PreHashKey
        {
            get
            {
                return this.preHashKeyField;
            }
            set
            {
                this.preHashKeyField = value;
                RaisePropertyChanged("PreHashKey");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 3)]
        [System.ComponentModel.DefaultValueAttribute(iKEIDType.IPAddress)]
        public iKEIDType SrcID
        {
            get
            {
                return this.srcIDField;
            }
            set
            {
                this.srcIDField = value;
                RaisePropertyChanged("SrcID");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 4)]
        [System.ComponentModel.DefaultValueAttribute(iKEIDType.IPAddress)]
        public iKEIDType RemoteID
        {
            get
            {
                return this.remoteIDField;
            }
            set
            {
                this.remoteIDField = value;
                RaisePropertyChanged("RemoteID");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 5)]
        public ulong GenerateNewKeyDelay
        {
            get
            {
                return this.generateNewKeyDelayField;
            }
            set
            {
                this.generateNewKeyDelayField = value;
                RaisePropertyChanged("GenerateNewKeyDelay");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 6)]
        public bool EnablePFS
        {
            get
            {
                return this.enablePFSField;
            }
            set
            {
                this.enablePFSField = value;
                RaisePropertyChanged("EnablePFS");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 7)]
        public iKETransformationsType Transformations
        {
            get
            {
                return this.transformationsField;
            }
            set
            {
                this.transformationsField = value;
                RaisePropertyChanged("Transformations");
            }
        }
        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class iKETransformationsType : INotifyPropertyChanged
    {

        private iKEIntegrityType integrityField;

        private iKEEncryptionType encryptionField;

        private diffieHellmanAlgorithmNameType diffieHellmanAlgorithmField;

        public iKETransformationsType()
        {
            this.diffieHellmanAlgorithmField = diffieHellmanAlgorithmNameType.MODP768;
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public iKEIntegrityType Integrity
        {
            get
            {
                return this.integrityField;
            }
            set
            {
                this.integrityField = value;
                RaisePropertyChanged("Integrity");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public iKEEncryptionType Encryption
        {
            get
            {
                return this.encryptionField;
            }
            set
            {
                this.encryptionField = value;
                RaisePropertyChanged("Encryption");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 2)]
        public diffieHellmanAlgorithmNameType DiffieHellmanAlgorithm
        {
            get
            {
                return this.diffieHellmanAlgorithmField;
            }
            set
            {
                this.diffieHellmanAlgorithmField = value;
                RaisePropertyChanged("DiffieHellmanAlgorithm");
            }
        }
        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class iKEIntegrityType : INotifyPropertyChanged
    {

        private bool enableAESXCBCField;

        private bool enableSHA1Field;

        private bool enableMD5Field;

        public iKEIntegrityType()
        {
            this.enableAESXCBCField = false;
            this.enableSHA1Field = false;
            this.enableMD5Field = false;
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public bool EnableAESXCBC
        {
            get
            {
                return this.enableAESXCBCField;
            }
            set
            {
                this.enableAESXCBCField = value;
                RaisePropertyChanged("EnableAESXCBC");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public bool EnableSHA1
        {
            get
            {
                return this.enableSHA1Field;
            }
            set
            {
                this.enableSHA1Field = value;
                RaisePropertyChanged("EnableSHA1");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 2)]
        public bool EnableMD5
        {
            get
            {
                return this.enableMD5Field;
            }
            set
            {
                this.enableMD5Field = value;
                RaisePropertyChanged("EnableMD5");
            }
        }
        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class iKEEncryptionType : INotifyPropertyChanged
    {

        private bool enableAESCTRField;

        private bool enableAES256CBCField;

        private bool enableAES192CBCField;

        private bool enableAES128CBCField;

        private bool enable3DESCBCField;

        private bool enableDESCBCField;

        public iKEEncryptionType()
        {
            this.enableAESCTRField = false;
            this.enableAES256CBCField = false;
            this.enableAES192CBCField = false;
            this.enableAES128CBCField = false;
            this.enable3DESCBCField = false;
            this.enableDESCBCField = false;
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public bool EnableAESCTR
        {
            get
            {
                return this.enableAESCTRField;
            }
            set
            {
                this.enableAESCTRField = value;
                RaisePropertyChanged("EnableAESCTR");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public bool EnableAES256CBC
        {
            get
            {
                return this.enableAES256CBCField;
            }
            set
            {
                this.enableAES256CBCField = value;
                RaisePropertyChanged("EnableAES256CBC");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 2)]
        public bool EnableAES192CBC
        {
            get
            {
                return this.enableAES192CBCField;
            }
            set
            {
                this.enableAES192CBCField = value;
                RaisePropertyChanged("EnableAES192CBC");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 3)]
        public bool EnableAES128CBC
        {
            get
            {
                return this.enableAES128CBCField;
            }
            set
            {
                this.enableAES128CBCField = value;
                RaisePropertyChanged("EnableAES128CBC");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 4)]
        public bool Enable3DESCBC
        {
            get
            {
                return this.enable3DESCBCField;
            }
            set
            {
                this.enable3DESCBCField = value;
                RaisePropertyChanged("Enable3DESCBC");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 5)]
        public bool EnableDESCBC
        {
            get
            {
                return this.enableDESCBCField;
            }
            set
            {
                this.enableDESCBCField = value;
                RaisePropertyChanged("EnableDESCBC");
            }
        }
        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class iPSecManualKeyType : INotifyPropertyChanged
    {

        private iPSECEncryptionAlgorithmNameType encryptionAlgorithmField;

        private iPSECIntegrityAlgorithmNameType integrityAlgorithmField;

        private iPSECInboundKeyType inboundKeyField;

        private iPSECOutboundKeyType outboundKeyField;

        public iPSecManualKeyType()
        {
            this.encryptionAlgorithmField = iPSECEncryptionAlgorithmNameType.Value_AES128;
            this.integrityAlgorithmField = iPSECIntegrityAlgorithmNameType.SHA1;
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public iPSECEncryptionAlgorithmNameType EncryptionAlgorithm
        {
            get
            {
                return this.encryptionAlgorithmField;
            }
            set
            {
                this.encryptionAlgorithmField = value;
                RaisePropertyChanged("EncryptionAlgorithm");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public iPSECIntegrityAlgorithmNameType IntegrityAlgorithm
        {
            get
            {
                return this.integrityAlgorithmField;
            }
            set
            {
                this.integrityAlgorithmField = value;
                RaisePropertyChanged("IntegrityAlgorithm");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 2)]
        public iPSECInboundKeyType InboundKey
        {
            get
            {
                return this.inboundKeyField;
            }
            set
            {
                this.inboundKeyField = value;
                RaisePropertyChanged("InboundKey");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 3)]
        public iPSECOutboundKeyType OutboundKey
        {
            get
            {
                return this.outboundKeyField;
            }
            set
            {
                this.outboundKeyField = value;
                RaisePropertyChanged("OutboundKey");
            }
        }
        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
