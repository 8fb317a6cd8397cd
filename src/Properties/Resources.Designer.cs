namespace Digitalizador.Properties
{
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("Digitalizador.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap kisspng_rotate_and_merge_computer_icons_portable_document_reverse_pictures_icon_5ab0ace8255163_0050728015215280401529
        {
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("kisspng_rotate_and_merge_computer_icons_portable_document_reverse_pictures_icon_5ab0ace8255163_0050728015215280401529")));
            }
        }
    }
}
