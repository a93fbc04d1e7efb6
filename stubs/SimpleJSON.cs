// Stand-in for the SimpleJSON plug-in that Unity games of the time used (JSON.Parse giving a JSONNode), with only
// what preguntaspatata's callers use. The parsing is System.Text.Json's. As in the plug-in, a key or an index that
// the data lacks reads as null and does not throw.
using System.Text.Json.Nodes;

namespace SimpleJSON
{
    public class JSONNode
    {
        readonly JsonNode node;

        internal JSONNode(JsonNode node) => this.node = node;

        public JSONNode this[string key] => new((node as JsonObject)?[key]);
        public JSONNode this[int index] => new(node is JsonArray array && index < array.Count ? array[index] : null);

        public static implicit operator string(JSONNode n) => n.node?.ToString();
    }

    public static class JSON
    {
        public static JSONNode Parse(string text) => new(JsonNode.Parse(text));
    }
}
