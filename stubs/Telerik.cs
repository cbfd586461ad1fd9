// Stand-in for Telerik UI for WinForms (Telerik.WinControls): the Rad controls the program uses,
// built on the matching WinForms controls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls { public class RoundRectShape { } }
namespace Telerik.WinControls.Themes { public class Office2013LightTheme { } }
namespace Telerik.WinControls.Data { class Placeholder { } }

namespace Telerik.WinControls.UI
{
    public class StateChangedEventArgs : EventArgs { }
    public delegate void StateChangedEventHandler(object sender, StateChangedEventArgs args);

    public class RadTextBox : TextBox { }

    public class RadButton : Button { }

    // ThemeName and BeginInit/EndInit are accepted and do nothing.
    public class RadLabel : Label, ISupportInitialize
    {
        public RadLabel() { AutoSize = true; }
        public ContentAlignment TextAlignment { get => TextAlign; set => TextAlign = value; }
        public string ThemeName { get; set; }
        public void BeginInit() { } public void EndInit() { }
    }

    public class RadCheckBox : CheckBox, ISupportInitialize
    {
        public RadCheckBox() { AutoSize = true; }
        public event StateChangedEventHandler ToggleStateChanged;
        public bool IsChecked { get => Checked; set => Checked = value; }
        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            ToggleStateChanged?.Invoke(this, new StateChangedEventArgs());
        }
        public string ThemeName { get; set; }
        public void BeginInit() { } public void EndInit() { }
    }

    public class RadRadioButton : RadioButton, ISupportInitialize
    {
        public RadRadioButton() { AutoSize = true; }
        public event StateChangedEventHandler ToggleStateChanged;
        public bool IsChecked { get => Checked; set => Checked = value; }
        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            ToggleStateChanged?.Invoke(this, new StateChangedEventArgs());
        }
        public string ThemeName { get; set; }
        public void BeginInit() { } public void EndInit() { }
    }

    public class RadListDataItem
    {
        public string Text { get; set; }
        // Position in the owning list; set when read through RadDropDownList.SelectedItem.
        public int Index { get; internal set; } = -1;
        public override string ToString() => Text;
    }

    public class RadDropDownList : ComboBox, ISupportInitialize
    {
        // Not editable, so SelectedValue always comes from the list.
        public RadDropDownList()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            AutoCompleteSource = AutoCompleteSource.ListItems;
        }

        // The selected entry (a data-bound one is wrapped), or null when nothing is selected.
        public new RadListDataItem SelectedItem
        {
            get
            {
                int i = SelectedIndex;
                if (i < 0) return null;
                // A plain entry is wrapped in a new object on each read, so two reads never give
                // the same instance, whereas Telerik returns the list's own item.
                var item = base.SelectedItem as RadListDataItem ?? new RadListDataItem { Text = GetItemText(base.SelectedItem) };
                item.Index = i;
                return item;
            }
        }

        public string ThemeName { get; set; }
        public void BeginInit() { } public void EndInit() { }
    }
}
