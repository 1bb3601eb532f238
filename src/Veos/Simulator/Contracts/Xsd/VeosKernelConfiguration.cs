namespace torneTec.Veos.Simulator.Contracts.Xsd
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tornetec.de/VEOS/4.5")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tornetec.de/VEOS/4.5", IsNullable=false)]
    public class VeosKernelConfiguration {
        
        private string versionField;
        
        private string rootDirectoryPathField;

        private string executablePathField;

        private int veosKernelServicePortField;

        private bool remoteAccessEnabledField;

        public string Version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
        
        public string RootDirectoryPath {
            get {
                return this.rootDirectoryPathField;
            }
            set {
                this.rootDirectoryPathField = value;
            }
        }
        
        public string ExecutablePath {
            get {
                return this.executablePathField;
            }
            set {
                this.executablePathField = value;
            }
        }
        
        public int VeosKernelServicePort {
            get {
                return this.veosKernelServicePortField;
            }
            set {
                this.veosKernelServicePortField = value;
            }
        }
        
        public bool RemoteAccessEnabled {
            get {
                return this.remoteAccessEnabledField;
            }
            set {
                this.remoteAccessEnabledField = value;
            }
        }
    }
}
