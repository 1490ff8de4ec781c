/*
 * A fixed creation step that grants a preset package. It fills the forced skills, talents and
 * traits and sets the XP cost, wound and fate values. It adds no choice groups, so nothing in it
 * is left for the player to pick. CreationStepFactory builds a new instance for each SpaceMarine
 * request.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;

namespace CharacterManagementData.logic.creation.step;

public sealed class SpaceMarineBasicsCreationStep : CommonCreationStepChoicesSet
{
	public SpaceMarineBasicsCreationStep()
		: base("Space Marine basics")
	{
		// A second constructor argument narrows an entry, as with Common Lore limited to War.
		SkillManager.ForcedElements.AddRange(
		[
			new SkillBaseData(SkillType.Athletics),
			new SkillBaseData(SkillType.Awareness),
			new SkillBaseData(SkillType.CommonLore, "War"),
			new SkillBaseData(SkillType.Deceive),
			new SkillBaseData(SkillType.ForbiddenLore, "Adeptus Astartes"),
			new SkillBaseData(SkillType.Linguistics, "Low Gothic"),
			new SkillBaseData(SkillType.Literacy),
			new SkillBaseData(SkillType.Query),
			new SkillBaseData(SkillType.Scrutiny),
			new SkillBaseData(SkillType.Stealth),
			new SkillBaseData(SkillType.Survival)
		]);

		// Heightened Senses and Resistance each appear more than once, once per distinct second
		// argument.
		TalentManager.ForcedElements.AddRange(
		[
			new TalentBaseData("Ambidextrous"),
			new TalentBaseData("Bulging Biceps"),
			new TalentBaseData("Weapon Training", "Astartes"),
			new TalentBaseData("Heightened Senses", "Hearing"),
			new TalentBaseData("Heightened Senses", "Sight"),
			new TalentBaseData("Nerves of Steel"),
			new TalentBaseData("Quick Draw"),
			new TalentBaseData("Resistance", "Cold"),
			new TalentBaseData("Resistance", "Heat"),
			new TalentBaseData("Resistance", "Poisons"),
			new TalentBaseData("Unarmed Warrior")
		]);

		TraitManager.ForcedElements.AddRange(
		[
			new TraitBaseData(TraitType.Forsaken),
			new TraitBaseData(TraitType.DutyBound),
			new TraitBaseData(TraitType.SpecialistKnowledge),
			new TraitBaseData(TraitType.FavouriteWeapons, 4),
			new TraitBaseData(TraitType.WeaponTraining, 4)
		]);

		// One cost entry of zero.
		XpCosts = new[] { 0 };
		WoundsModifier = 18;
		ProvidesWoundRoll = true;
		FateModifier = 3;
		FateThresholds = [ 8, 10 ];
	}
}
