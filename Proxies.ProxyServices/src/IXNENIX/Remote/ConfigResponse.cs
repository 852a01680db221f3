/*
 * Server record of a configuration parameter that pairs the value and its scope with help text in
 * a given language. Snake_case keys are mapped by attribute, and the rest, including Ptformat, are
 * matched by name.
 */
using Newtonsoft.Json;

namespace Proxies.ProxyServices.IXNENIX.Remote
{    internal class ConfigResponse
    {
        [JsonProperty("_id")]
        public int Id { get; set; }
        public string Name { get; set; }
        [JsonProperty("server_id")]
        public string ServerId { get; set; }
        [JsonProperty("parameter_id")]
        public int ParameterId { get; set; }
        public string Value { get; set; }
        [JsonProperty("scope_mask")]
        public string ScopeMask { get; set; }
        [JsonProperty("runtime_modifiable")]
        public int RuntimeModifiable { get; set; }
        public string Format { get; set; }
        public string Ptformat { get; set; }
        [JsonProperty("help_string_name")]
        public string HelpStringName { get; set; }
        [JsonProperty("language_id")]
        public string LanguageId { get; set; }
        [JsonProperty("help_string_language_text")]
        public string HelpStringLanguageText { get; set; }
    }
}
