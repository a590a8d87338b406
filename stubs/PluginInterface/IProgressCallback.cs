// Stand-in for the ERP host's progress callback interface, with the members its one implementer (017 IProcess) provides.
namespace ideSmart.PluginInterface.Procedure
{
    public interface IProgressCallback
    {
        void Begin(int minimum, int maximum);
        void Begin();
        void SetRange(int minimum, int maximum);
        void SetText(string text);
        void Increment(int val);
        void StepTo(int val);
        bool IsAborting { get; }
        void End();
    }
}
