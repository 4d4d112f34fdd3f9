namespace WindowsApplication1.My
{
    internal static class MyProject
    {
        internal static readonly MyForms Forms = new MyForms();

        internal sealed class MyForms
        {
            private WindowsApplication1.About m_About;

            // Visual Basic's default instance: a new one when there is none or the last one was closed
            public WindowsApplication1.About About
            {
                get
                {
                    if (m_About is null || m_About.IsDisposed)
                        m_About = new WindowsApplication1.About();
                    return m_About;
                }
            }
        }
    }
}
