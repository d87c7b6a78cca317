/*
 * Groups values by id: each call finds the item with a matching Id, or creates and appends one,
 * then adds a detail/value pair to that item's list.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace GalaxyBudsClient.Message.Decoder
{
    internal static class LoggingCollectionExtensions
    {
        public static void AddLogOrUpdateDetail(this ICollection<Usage2ReportDecoder.LoggingItem> loggingItems, string id, Usage2ReportDecoder.LoggingType type, char? detail, long value)
        {
            // The type is set only when the item is created, so later calls with a different type
            // keep the first one.
            var loggingItem = loggingItems.FirstOrDefault(x => x.Id == id);
            if (loggingItem == null)
            {
                loggingItem = new Usage2ReportDecoder.LoggingItem
                {
                    Id = id,
                    Type = type,
                    ValueItems = new List<Usage2ReportDecoder.ValueItem>()
                };
                loggingItems.Add(loggingItem);
            }
            // A null detail is stored as '\0'.
            loggingItem.ValueItems.Add(new Usage2ReportDecoder.ValueItem
            {
                Detail = detail ?? '\0',
                Value = value
            });
        }
    }
}
