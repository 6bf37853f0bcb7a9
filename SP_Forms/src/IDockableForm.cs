/*
 * Contract for forms that exchange a Schody2D object, raise Changed, and supply a default name and
 * size.
 */
namespace SP_Forms {
    using GarbeLor;
    using System;
    using System.Drawing;

    internal interface IDockableForm {
        event EventHandler Changed;

        void DoPage();
        string GetDefaultName();
        Size GetDefaultSize();
        Schody2D GetData();
        void SetData(Schody2D obj);
    }
}
