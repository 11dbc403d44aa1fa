/*
 * Warnings a layer can show: none, or too many meshes.
 */
namespace SharpMap.Layers
{
    public enum DisplayWarningType
    {
        None,
        OverMaxMeshCount
    }
}
