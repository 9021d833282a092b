// Stand-in for the client framework's WebContextBase: the application's current web context.
namespace System.ServiceModel.DomainServices.Client.ApplicationServices
{
    /// <summary>The base of the application's web context; the one made last is current.</summary>
    public abstract class WebContextBase
    {
        private static WebContextBase current;

        protected WebContextBase()
        {
            current = this;
        }

        /// <summary>The web context made last; refused while none was made.</summary>
        public static WebContextBase Current
        {
            get
            {
                if (current == null)
                {
                    throw new InvalidOperationException("No web context has been made.");
                }
                return current;
            }
        }
    }
}
