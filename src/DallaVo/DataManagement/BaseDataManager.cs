namespace DallaVo.DataManagement
{
    /// <summary>
    /// Plain base for data managers: create one, then call Initialise once.
    /// </summary>
    public abstract class BaseDataManager
    {
        /// <summary>
        /// Runs OnInitialise.
        /// </summary>
        public void Initialise()
        {
            OnInitialise();
        }

        /// <summary>
        /// Empty here; derived managers load their data in it.
        /// </summary>
        protected virtual void OnInitialise()
        {
        }
    }
}
