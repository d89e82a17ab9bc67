namespace Talrolio.Native
{
    public interface IViewModelView
    {
        /// <summary>
        /// Base of every view contract here; each exposes the shared ITalrolioApp.
        /// </summary>
        ITalrolioApp TalrolioApp { get; }
    }
}
