/*
 * Declares a contract whose implementers expose a single parameterless HideForm operation.
 */
namespace TimeKeeper.Agent
{
    public interface IControls
    {
        void HideForm();
    }
}
