namespace GtaToFps.Data
{
    /// <summary>
    /// Writes a project out in another format. Export is not written yet, so it has no members.
    /// </summary>
    public interface IExporter
    {
    }
}
