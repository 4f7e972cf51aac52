namespace Jalbeno.Update.Config
{
    /// <summary>
    /// Subclasses implement Evaluate; the base class holds no state or shared logic.
    /// </summary>
    public abstract class Condition
    {
        /// <summary>
        /// Appplica la regla sulla condizione
        /// </summary>
        /// <returns></returns>
        public abstract bool Evaluate();
    }
}
