/*
 * Shows a list of elements as a single row of radio buttons, one per element, and reports the
 * checked one as the choice. The constructor builds the buttons and checks the first. The panel is
 * built on first access and reuses those buttons. A button becoming checked raises
 * ChoiceMayBeCompleted, and GetChosenElements yields the element of the checked button.
 */
using System.Collections.Immutable;
using System.Windows.Forms;
using WH40kCharacterManager.gui.common.text;


namespace WH40kCharacterManager.gui.common.choice
{
    public sealed class RadioButtonChoiceManager<Element> : IChoiceControlManager<Element>
        where Element : CharacterData.data.IElementWithLabel
    {
        public RadioButtonChoiceManager(
            IReadOnlyList<Element> elements,
            IElementTextProvider<Element> textProvider)
        {
            _elements = elements;
            _elementButtons = _elements
                .Select(
                    e =>
                    {
                        var elementButton = new RadioButton { Text = textProvider.Provide(e), Font = GuiBaseClasses.ResourceManager.StandardFont, Anchor = AnchorStyles.None, AutoSize = true };
                        elementButton.CheckedChanged += HandleElementButtonCheckedChanged;
                        return elementButton;
                    })
                .ToImmutableList();

            // Needs at least one element, since an empty list throws here. The handler this
            // triggers finds no subscribers yet.
            _elementButtons[0].Checked = true;
        }
        
        public TableLayoutPanel ElementSetPanel =>
            _elementSetPanel ??= CreateElementsPanel();


        private TableLayoutPanel CreateElementsPanel()
        {
            var elementsPanel = new TableLayoutPanel
            {
                AutoSize = true,
                AutoSizeMode = AutoSizeMode.GrowAndShrink,
                Anchor = AnchorStyles.None,
                RowCount = 1,
            };
            elementsPanel.ColumnStyles.Clear();

            for (var i = 0; i < _elementButtons.Count; i++)
            {
                // Each button gets its own auto-sized column in row 0; for example, three elements
                // give columns 0, 1 and 2 and ColumnCount 3.
                elementsPanel.Controls.Add(_elementButtons[i], i, 0);
                elementsPanel.ColumnStyles.Add(new ColumnStyle { SizeType = SizeType.AutoSize });
                elementsPanel.ColumnCount++;
            }

            return elementsPanel;
        }

        
        private void HandleElementButtonCheckedChanged(object? sender, EventArgs e)
        {
            // Only the newly checked button raises the event, so one switch gives one
            // notification.
            if(sender is RadioButton { Checked: true })
            {
                ChoiceMayBeCompleted?.Invoke(this, EventArgs.Empty);
            }
        }

        
        public IEnumerable<Element> GetChosenElements()
        {
            var elementIndex = 0;
            // Relies on a checked button existing; without one the index runs past the end and
            // throws.
            while (_elementButtons[elementIndex].Checked == false)
                ++elementIndex;

            yield return _elements[elementIndex];
        }

        
        private readonly IReadOnlyList<Element> _elements;
        private readonly ImmutableList<RadioButton> _elementButtons;

        private TableLayoutPanel? _elementSetPanel;

        public event EventHandler? ChoiceMayBeCompleted;

        public IEnumerable<string> ChoiceErrors { get; } = Array.Empty<string>();
    }
}
