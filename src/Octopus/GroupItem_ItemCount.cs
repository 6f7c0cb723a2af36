/*
 * Holds an item id and its count, both parsed from text.
 */
using System;

namespace Octopus {
    public class GroupItem_ItemCount {
        public long ItemId;
        public int ItemCount;

        /// <summary>
        /// Parse throws on null, non-numeric or out-of-range strings.
        /// </summary>
        public GroupItem_ItemCount(string itemId, string itemCount) {
            ItemId   = Int64.Parse(itemId);
            ItemCount = Int32.Parse(itemCount);
        }
    }
}
