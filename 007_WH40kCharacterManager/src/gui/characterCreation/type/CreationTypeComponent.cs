/*
 * Wraps one creation type builder in a radio button labelled by that builder. Clicking the button
 * hands the builder to the destination, so the destination ends up holding whichever option was
 * clicked last.
 */
using CharacterManagementData.logic.creation;
using CharacterManagementData.logic.creation.builder;
using GuiBaseClasses;

using System;
using System.Drawing;
using System.Windows.Forms;

using WH40kCharacterManager.logic.creation.builder.store;

namespace WH40kCharacterManager.gui.characterCreation.type
{

public sealed class CreationTypeComponent
{
    private readonly RadioButton _button;
    private readonly ICreationTypeDestination _creationTypeDestination;
    private readonly ICreationTypeBuilder _creationTypeBuilder;

    public CreationTypeComponent
    (
        ICreationTypeBuilder builder,
        ICreationTypeDestination creationTypeDestination,
        bool initiallyChecked
    )
    {   
        // Both references are kept so the click handler can pass this exact builder to the
        // destination later.
        _creationTypeBuilder = builder;
        _creationTypeDestination = creationTypeDestination;

        _button = new RadioButton()
            {
                AutoSize = true,
                Anchor = AnchorStyles.Left,
                Dock = DockStyle.None,
                Text = builder.BuildLabel(),
                Font = ResourceManager.StandardFont,
                Checked = initiallyChecked
            };

        // Setting Checked in code does not raise Click, so the initially checked button never
        // notifies the destination; the destination has to be given the default by whoever creates
        // it.
        _button.Click += HandleButtonClick;
    }
    public Control Control => _button;
    private void HandleButtonClick(object sender, EventArgs e)
    {
        _creationTypeDestination.SetChosenCreationTypeBuilder(_creationTypeBuilder);
    }
}

}
