// Stand-in for Managed DirectX's DirectSound, which is Windows-only and served by no registry.
// FormOutput.cs only names this namespace, so it is left empty.
namespace Microsoft.DirectX.DirectSound
{
}
