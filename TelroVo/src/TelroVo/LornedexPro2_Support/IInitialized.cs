namespace TelroVo.LornedexPro2_Support
{
    /// <summary>
    /// Marks a class with an Initialized state.
    /// </summary>
    public interface IInitialized
    {
        /// <summary>
        /// Reinitialize the props to their default state and clear class status variables.
        /// </summary>
        void Reinitialize();

        /// <summary>
        /// Object's all props have been initialized
        /// </summary>
        /// <returns>
        ///   <b>True</b> if initialized or <b>False</b> if not initialized.
        /// </returns>
        bool IsInitialized();
    }
}
