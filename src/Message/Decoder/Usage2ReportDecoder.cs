using GalaxyBudsClient.Generated.Model.Attributes;

namespace GalaxyBudsClient.Message.Decoder;

/// <summary>
/// The earbuds' usage log: one item per id, holding every value reported under that id.
/// </summary>
[MessageDecoder(MsgIds.UsageReport)]
public class Usage2ReportDecoder : BaseMessageDecoder
{
    public enum LoggingType
    {
        /// <summary>How often something happened.</summary>
        Counter,
        /// <summary>Seconds.</summary>
        Duration,
        /// <summary>A last measured level, such as a percentage.</summary>
        Level
    }

    public class LoggingItem
    {
        public string Id { get; set; }
        public LoggingType Type { get; set; }
        public List<ValueItem> ValueItems { get; set; }
    }

    public class ValueItem
    {
        /// <summary>What the value is about, such as 'L' or 'R'; '\0' for nothing.</summary>
        public char Detail { get; set; }
        public long Value { get; set; }
    }

    public Usage2ReportDecoder(DeviceMessage message) : base(message)
    {
        while (HasMore)
            Items.AddLogOrUpdateDetail(Str(), (LoggingType)U8(), (char)U8(), I64());
    }

    public List<LoggingItem> Items { get; } = [];
}
