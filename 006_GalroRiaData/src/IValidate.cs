namespace GalroRia.Data
{
    /// <summary>
    /// Implemented by objects that can check themselves.
    /// </summary>
    public interface IValidate
    {
        /// <summary>
        /// Validate the ERROR condition and Fix the problem automatically. 
        /// </summary>
        /// <returns>Error information</returns>
        IError Validate();
    }
}
