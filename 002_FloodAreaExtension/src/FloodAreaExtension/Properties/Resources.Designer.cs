namespace FloodAreaExtension.Properties {
    
    
    /// <summary>
    ///   A strongly-typed resource class for Resources.resx: the command bitmaps (looked up by
    ///   command class name) and the logo.
    /// </summary>
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("FloodAreaExtension.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static global::System.Drawing.Bitmap logo {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("logo")));
            }
        }
    }
}
