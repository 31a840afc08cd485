/*
 * Wraps a marketplace user's payload under a single data property.
 */
using Mapster;
using Newtonsoft.Json.Linq;

namespace Obsalin
{
    public class OlxUser
    {
            public OlxUserData data { get; set; }
    }
}
