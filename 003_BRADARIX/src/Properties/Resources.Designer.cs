namespace BRADARIX.Properties {
    using System;
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal Resources() {
        }
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("BRADARIX.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static System.Drawing.Bitmap Error_16x16 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Error_16x16")));
            }
        }
        
        internal static System.Drawing.Bitmap OK_16x16 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("OK_16x16")));
            }
        }
        
        internal static System.Drawing.Bitmap Warning_16x16 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Warning_16x16")));
            }
        }
    }
}
