namespace JallaTor.ManualVerificationTool.ViewModels
{
    /// <summary>
    /// Marks a view model that the application registers with its container.
    /// </summary>
    public interface IViewModelDependency
    {
    }
}
