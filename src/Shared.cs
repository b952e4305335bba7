// The shared namespaces that FrmYalwaComPySetting.Usings.cs imports; nothing in them is used yet.
namespace Obsalin.Shared
{
}

namespace Obsalin.Shared.Server
{
}
