/// <summary>
/// The holder that [InitDataBlob] names for the Vtbl structs' static vtables. It holds no data of
/// its own: the runtime fills each blob field before its Vtbl is first used.
/// </summary>
static public partial class VtableBlobs
{
}
