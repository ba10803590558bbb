/*
 * Callback signatures for corridor export: handling the result and reporting progress.
 */
namespace CorridorInterop
{
    public delegate bool ExportResultFunc(CorridorModel.Model model);

    public delegate bool SetProgressFunc(double progress);
}
