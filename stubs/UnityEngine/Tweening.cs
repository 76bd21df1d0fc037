// Stand-in for the DG.Tweening namespace: src/ imports it and uses none of its members, so it
// declares the namespace and nothing more.
namespace DG.Tweening
{
	internal static class NamespaceMarker { }
}
