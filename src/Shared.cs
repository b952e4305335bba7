// The shared namespaces that FrmYalwaComPySetting.2.cs imports; nothing in them is used yet.
namespace Obsalin.Shared
{
}

namespace Obsalin.Shared.Server
{
}
