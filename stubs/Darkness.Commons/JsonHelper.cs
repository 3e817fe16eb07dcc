// Stand-in for the maker's commons library (Sky.Darkness.Commons, not published): the JSON helper
// that the managers use to page records to the client, called members only.
using System.Text.Json.Nodes;

namespace Sky.Darkness.Commons.Util
{
    public class JsonHelper
    {
        private readonly JsonArray data = new JsonArray();
        private JsonObject item = new JsonObject();

        public bool Success { get; set; }

        public long TotalCount { get; set; }

        /// <summary>Adds a field to the row being built; a null value is written as "".</summary>
        public void AddItem(string name, string value)
        {
            item[name] = value ?? "";
        }

        /// <summary>Closes the row being built.</summary>
        public void ItemOk()
        {
            data.Add(item);
            item = new JsonObject();
        }

        /// <summary>{"success":true,"totalCount":N,"data":[{...},...]}</summary>
        public override string ToString()
        {
            return new JsonObject { ["success"] = Success, ["totalCount"] = TotalCount, ["data"] = data.DeepClone() }.ToJsonString();
        }
    }
}
