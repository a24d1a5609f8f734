#pragma warning disable 1591

namespace WinUI
{
    partial class MainForm
    {
    }
}

#pragma warning restore 1591
