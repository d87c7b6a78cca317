/*
 * Lists the supported earbud models, each with ModelMetadata giving a display name and two model
 * code strings; NULL, with empty strings, stands for no model.
 */
using GalaxyBudsClient.Generated.Model.Attributes;
using GalaxyBudsClient.Model.Attributes;

namespace GalaxyBudsClient.Model.Constants;

[CompiledEnum]
public enum Models
{
    /// <summary>
    /// NULL is value 0; BluetoothConnection.CurrentModel reports it while nothing is connected, and
    /// DeviceSpecHelper maps it to a spec with no features.
    /// </summary>
    [ModelMetadata("","","")]
    NULL,
    /// <summary>
    /// FirmwareBinary casts the byte at offset 8 of a firmware file to Models, so member order
    /// fixes each model's number.
    /// </summary>
    [ModelMetadata("Galaxy Buds", "R170", "R170")]
    Buds,
    [ModelMetadata("Galaxy Buds+", "SM-R175", "R175")]
    BudsPlus,
    [ModelMetadata("Galaxy Buds Live", "SM-R180", "R180")]
    BudsLive,
    [ModelMetadata("Galaxy Buds Pro", "SM-R190", "R190")]
    BudsPro,
    [ModelMetadata("Galaxy Buds2", "SM-R177", "R177")]
    Buds2,
    [ModelMetadata("Galaxy Buds2 Pro", "SM-R510", "R510")]
    Buds2Pro,
    [ModelMetadata("Galaxy Buds FE", "SM-R400N", "R400N")]
    BudsFe,
    [ModelMetadata("Galaxy Buds Core", "SM-R410", "R410")]
    BudsCore,
    [ModelMetadata("Galaxy Buds3", "SM-R530", "R530")]
    Buds3,
    [ModelMetadata("Galaxy Buds3 Pro", "SM-R630", "R630")]
    Buds3Pro,
    [ModelMetadata("Galaxy Buds3 FE", "SM-R420", "R420")]
    Buds3Fe,
    [ModelMetadata("Galaxy Buds4", "SM-R540", "R540")]
    Buds4,
    [ModelMetadata("Galaxy Buds4 Pro", "SM-R640", "R640")]
    Buds4Pro,
}
