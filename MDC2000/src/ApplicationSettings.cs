/*
 * Plain settings record holding an identifier and a theme name.
 */
using Prism.Mvvm;

namespace MDC2000
{
    public class ApplicationSettings
    {
        public int Id { get; set; }

        public string Theme { get; set; }        
    }
}
