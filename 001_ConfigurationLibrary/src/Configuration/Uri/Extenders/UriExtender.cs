/*
 * Extension method that rebuilds a Uri through UriBuilder with an empty query and returns the new
 * Uri.
 */
namespace ConfigurationLibrary.Configuration.Uri.Extenders
{
    public static class UriExtender
    {
        public static System.Uri GetUriWithoutQueryString(this System.Uri uri)
        {
            return new System.UriBuilder(uri)
            {
                Query = string.Empty
            }.Uri;
        }
    }
}
