// Stands in for the namespace of the CuttingEdge.Imaging library (no package registry serves it):
// getinfo/getnewsoftinfo.aspx.cs imports it and uses nothing from it, so an empty namespace is all it needs.
namespace CuttingEdge.Imaging
{
}
