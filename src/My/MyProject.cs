using System.Windows.Forms;

namespace TimeTradingChecker.My
{
    // The Visual Basic default instances of the forms (My.Forms).
    internal static class MyProject
    {
        public static MyForms Forms { get; } = new MyForms();

        internal sealed class MyForms
        {
            private Form1 _Form1;

            private info _info;

            public Form1 Form1
            {
                get { return Create(ref _Form1); }
            }

            public info info
            {
                get { return Create(ref _info); }
            }

            private static T Create<T>(ref T instance) where T : Form, new()
            {
                if (instance == null || instance.IsDisposed)
                    instance = new T();
                return instance;
            }
        }
    }
}
