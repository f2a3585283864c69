/*
 * Gives typed access to a bitmap and five sounds embedded in the assembly, each looked up by name
 * through one shared ResourceManager. The bitmap is cast straight from the stored object. Each
 * sound is stored as a byte array and wrapped in a new MemoryStream every time its property is
 * read, so each caller gets its own stream at position zero.
 */
namespace ALVEZO.Properties {
    
    
    /// <summary>
    ///   The program's resources: the registration background and the five game sounds.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal Resources() {
        }
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                // The manager is made on the first read and then kept in resourceMan; its base
                // name has to match the embedded resource set.
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("ALVEZO.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static global::System.Drawing.Bitmap Registration_background {
            get {
                // GetObject returns null for a name that is not in the set, so the cast then gives
                // null.
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Registration_background")));
            }
        }
        
        /// <summary>
        /// Each read builds a fresh stream, so Program.PlaySound can hand one to a new SoundPlayer
        /// without rewinding a stream another sound has used.
        /// </summary>
        internal static global::System.IO.Stream QuestionSound => Sound("QuestionSound");
        
        internal static global::System.IO.Stream BuzzInSound => Sound("BuzzInSound");
        
        internal static global::System.IO.Stream CorrectSound => Sound("CorrectSound");
        
        internal static global::System.IO.Stream IncorrectSound => Sound("IncorrectSound");
        
        internal static global::System.IO.Stream WinnerSound => Sound("WinnerSound");
        
        private static global::System.IO.Stream Sound(string name) {
            // If the name is missing, GetObject returns null and the MemoryStream constructor
            // throws ArgumentNullException.
            return new global::System.IO.MemoryStream((byte[])ResourceManager.GetObject(name));
        }
    }
}
