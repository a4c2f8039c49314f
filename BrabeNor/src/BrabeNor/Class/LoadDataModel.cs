using System.Collections.Generic;

namespace RalleNex.Class
{
    /// <summary>
    /// The answer of frmUrunler.getDataList. Each request fills only its own member ("data" fills
    /// Data, "search" Search, "id" DataId, "count" Count); the others keep what an earlier request
    /// left in them. The lists keep their element type (for example List of BRC_001_01_ITEMS), so
    /// they can be bound to the grid or a report as they are.
    /// </summary>
    public class LoadDataModel
    {
        public IEnumerable<object> Data { get; set; }
        public IEnumerable<object> Search { get; set; }
        public IEnumerable<object> DataId { get; set; }
        public long Count { get; set; }
        public object AddOrUpdate { get; set; }
        public object Delete { get; set; }

        /// <summary>
        /// Set to false when a list or request is not known.
        /// </summary>
        public bool IsComplated { get; set; } = true;

        /// <summary>
        /// Set, with ResultMessage, when a request throws.
        /// </summary>
        public bool IsError { get; set; }
        public string ResultMessage { get; set; }
    }
}
