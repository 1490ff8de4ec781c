-- Static game data of CharacterData.db: what the program's sources name or read.
-- Ids are fixed: characteristics are read ordered by id (Weapon Skill .. Fellowship, then Influence),
-- in the order of CharacteristicType; aptitude, skill and trait names are those of the enum dictionaries.

-- Aptitudes (StandaloneAptitude.AptitudeDictionary): the DH2 / Only War ones first, then the others the step builders name;
-- the nine characteristic aptitudes are characteristic based.
INSERT INTO "Aptitudes" ("id", "name", "isCharacteristicBased") VALUES
    (1, 'General', 0),
    (2, 'Weapon Skill', 1),
    (3, 'Ballistic Skill', 1),
    (4, 'Strength', 1),
    (5, 'Toughness', 1),
    (6, 'Agility', 1),
    (7, 'Intelligence', 1),
    (8, 'Perception', 1),
    (9, 'Willpower', 1),
    (10, 'Fellowship', 1),
    (11, 'Offence', 0),
    (12, 'Finesse', 0),
    (13, 'Defence', 0),
    (14, 'Psyker', 0),
    (15, 'Tech', 0),
    (16, 'Knowledge', 0),
    (17, 'Leadership', 0),
    (18, 'Fieldcraft', 0),
    (19, 'Social', 0),
    (20, 'Acute Senses', 0),
    (21, 'Ancient Lore', 0),
    (22, 'Assault', 0),
    (23, 'Auspex Use', 0),
    (24, 'Academic', 0),
    (25, 'Awareness', 0),
    (26, 'Codex Master', 0),
    (27, 'Constitution', 0),
    (28, 'Conversation', 0),
    (29, 'Coordination', 0),
    (30, 'Charisma', 0),
    (31, 'Combat', 0),
    (32, 'Command', 0),
    (33, 'Cunning', 0),
    (34, 'Deceive', 0),
    (35, 'Dexterity', 0),
    (36, 'Dodge', 0),
    (37, 'Discipline', 0),
    (38, 'Fearless', 0),
    (39, 'Field Medicae', 0),
    (40, 'General Cunning', 0),
    (41, 'General Discipline', 0),
    (42, 'Gunnery', 0),
    (43, 'Humanoids', 0),
    (44, 'Influence', 0),
    (45, 'Integration', 0),
    (46, 'Intimidate', 0),
    (47, 'Intuition', 0),
    (48, 'Lore', 0),
    (49, 'Medicae', 0),
    (50, 'Melee', 0),
    (51, 'Mounted', 0),
    (52, 'Offence Melee', 0),
    (53, 'Omniscient Tutelage', 0),
    (54, 'Presence', 0),
    (55, 'Psygenic', 0),
    (56, 'Ranged', 0),
    (57, 'Resolve', 0),
    (58, 'Righteous Fury', 0),
    (59, 'Social Empathy', 0),
    (60, 'Social Fellowship', 0),
    (61, 'Social Intimidation', 0),
    (62, 'Supreme Grit', 0),
    (63, 'Survival', 0),
    (64, 'Science', 0),
    (65, 'Security', 0),
    (66, 'Senses', 0),
    (67, 'Sociability', 0),
    (68, 'Social Aptitudes', 0),
    (69, 'Tactical', 0),
    (70, 'Teamwork', 0),
    (71, 'Tech Use', 0),
    (72, 'Tenacity', 0),
    (73, 'Tactics', 0),
    (74, 'Use Psychic', 0),
    (75, 'Vigilance', 0),
    (76, 'Wrath of the Emperor', 0),
    (77, 'Wisdom', 0);

-- Characteristics, in CharacteristicType order (Take(9) without, Take(10) with Influence), with their advance aptitudes.
INSERT INTO "Characteristics" ("id", "name", "firstAptitudeId", "secondAptitudeId", "thirdAptitudeId") VALUES
    (1, 'Weapon Skill', 2, 11, NULL),
    (2, 'Ballistic Skill', 3, 12, NULL),
    (3, 'Strength', 4, 11, NULL),
    (4, 'Toughness', 5, 13, NULL),
    (5, 'Agility', 6, 12, NULL),
    (6, 'Intelligence', 7, 16, NULL),
    (7, 'Perception', 8, 18, NULL),
    (8, 'Willpower', 9, 14, NULL),
    (9, 'Fellowship', 10, 19, NULL),
    (10, 'Influence', NULL, NULL, NULL);

-- Skills (StandaloneSkill.SkillDictionary) with their two aptitudes.
INSERT INTO "Skills" ("id", "name", "firstAptitudeId", "secondAptitudeId", "isSpecialist") VALUES
    (1, 'Acrobatics', 6, 1, 0), -- Agility, General
    (2, 'Athletics', 4, 1, 0), -- Strength, General
    (3, 'Awareness', 8, 18, 0), -- Perception, Fieldcraft
    (4, 'Charm', 10, 19, 0), -- Fellowship, Social
    (5, 'Command', 10, 17, 0), -- Fellowship, Leadership
    (6, 'Commerce', 7, 16, 0), -- Intelligence, Knowledge
    (7, 'Common Lore', 7, 1, 1), -- Intelligence, General
    (8, 'Deceive', 10, 19, 0), -- Fellowship, Social
    (9, 'Dodge', 6, 13, 0), -- Agility, Defence
    (10, 'Forbidden Lore', 7, 16, 1), -- Intelligence, Knowledge
    (11, 'Inquiry', 10, 19, 0), -- Fellowship, Social
    (12, 'Interrogation', 9, 19, 0), -- Willpower, Social
    (13, 'Intimidate', 4, 19, 0), -- Strength, Social
    (14, 'Linguistics', 7, 1, 1), -- Intelligence, General
    (15, 'Logic', 7, 16, 0), -- Intelligence, Knowledge
    (16, 'Medicae', 7, 18, 0), -- Intelligence, Fieldcraft
    (17, 'Navigate (Surface)', 7, 18, 0), -- Intelligence, Fieldcraft
    (18, 'Navigate (Stellar)', 7, 18, 0), -- Intelligence, Fieldcraft
    (19, 'Navigate (Warp)', 7, 18, 0), -- Intelligence, Fieldcraft
    (20, 'Operate (Aeronautica)', 6, 18, 0), -- Agility, Fieldcraft
    (21, 'Operate (Surface)', 6, 18, 0), -- Agility, Fieldcraft
    (22, 'Operate (Voidship)', 6, 18, 0), -- Agility, Fieldcraft
    (23, 'Parry', 2, 13, 0), -- Weapon Skill, Defence
    (24, 'Psyniscience', 8, 14, 0), -- Perception, Psyker
    (25, 'Scholastic Lore', 7, 16, 1), -- Intelligence, Knowledge
    (26, 'Scrutiny', 8, 1, 0), -- Perception, General
    (27, 'Security', 7, 15, 0), -- Intelligence, Tech
    (28, 'Sleight of Hand', 6, 16, 0), -- Agility, Knowledge
    (29, 'Stealth', 6, 18, 0), -- Agility, Fieldcraft
    (30, 'Survival', 8, 18, 0), -- Perception, Fieldcraft
    (31, 'Tech-Use', 7, 15, 0), -- Intelligence, Tech
    (32, 'Trade', 7, 1, 1), -- Intelligence, General
    (33, 'Barter', 10, 19, 1), -- Fellowship, Social
    (34, 'CA', 6, 1, 0), -- Agility, General
    (35, 'Climb', 4, 1, 0), -- Strength, General
    (36, 'Codex', 7, 16, 1), -- Intelligence, Knowledge
    (37, 'Common Lore Tech', 7, 1, 0), -- Intelligence, General
    (38, 'Conceal', 6, 16, 0), -- Agility, Knowledge
    (39, 'Cool', 9, 13, 0), -- Willpower, Defence
    (40, 'Drive', 6, 18, 0), -- Agility, Fieldcraft
    (41, 'Evaluate', 7, 16, 0), -- Intelligence, Knowledge
    (42, 'Fieldcraft', 7, 16, 1), -- Intelligence, Knowledge
    (43, 'Investigation', 10, 19, 0), -- Fellowship, Social
    (44, 'Lip Reading', 8, 18, 0), -- Perception, Fieldcraft
    (45, 'Lore Adeptus Ministrorum', 7, 16, 0), -- Intelligence, Knowledge
    (46, 'Literacy', 7, 1, 0), -- Intelligence, General
    (47, 'Navigate', 7, 18, 0), -- Intelligence, Fieldcraft
    (48, 'Navigate Primitive', 7, 18, 0), -- Intelligence, Fieldcraft
    (49, 'Operate', 6, 18, 0), -- Agility, Fieldcraft
    (50, 'Outsider', 8, 19, 0), -- Perception, Social
    (51, 'Perception', 8, 1, 0), -- Perception, General
    (52, 'Performer', 10, 19, 0), -- Fellowship, Social
    (53, 'Pilot', 6, 18, 0), -- Agility, Fieldcraft
    (54, 'Query', 10, 19, 0), -- Fellowship, Social
    (55, 'Secret Tongue', 7, 19, 0), -- Intelligence, Social
    (56, 'Significant Lore', 7, 16, 0), -- Intelligence, Knowledge
    (57, 'SLC', 7, 16, 0), -- Intelligence, Knowledge
    (58, 'Specialist', 7, 16, 1), -- Intelligence, Knowledge
    (59, 'Specialist Weapons', 2, 12, 0), -- Weapon Skill, Finesse
    (60, 'Streetwise', 10, 19, 0), -- Fellowship, Social
    (61, 'Survivalist', 8, 18, 0), -- Perception, Fieldcraft
    (62, 'Shadow', 6, 18, 0), -- Agility, Fieldcraft
    (63, 'Tracking', 7, 18, 0), -- Intelligence, Fieldcraft
    (64, 'Whip', 2, 12, 0); -- Weapon Skill, Finesse

-- Traits (StandaloneTrait.TraitDictionary).
INSERT INTO "Traits" ("id", "name", "isMultiple", "description") VALUES
    (1, 'Amphibious', 0, 'Breathes water and moves freely in it.'),
    (2, 'And They Shall Know No Fear', 0, 'Immune to Fear and Pinning; Shock results are reduced.'),
    (3, 'Auto Stabilized', 0, 'Always counts as braced; fires heavy weapons on the move.'),
    (4, 'Blind', 0, 'Cannot see; automatically fails sight-based tests.'),
    (5, 'Brutal Charge', 1, 'Extra damage equal to the rating when charging.'),
    (6, 'But It''s Dark in Dere', 0, 'Suffers no penalty in darkness of the underhive.'),
    (7, 'Clumsy', 0, '-10 to Agility based tests of fine manipulation.'),
    (8, 'Crawler', 0, 'Moves at half rate but ignores difficult terrain.'),
    (9, 'Daemonic', 1, 'Extra Toughness bonus against non-holy weapons; immune to poisons and disease.'),
    (10, 'Dark Sight', 0, 'Sees normally in darkness.'),
    (11, 'Deadly Natural Weapons', 0, 'Natural weapons lose the Primitive quality.'),
    (12, 'Fear', 1, 'Causes Fear of the given rating.'),
    (13, 'Flyer', 1, 'Can fly at the given speed.'),
    (14, 'From Beyond', 0, 'Immune to Fear, Pinning, Insanity and mind-affecting powers.'),
    (15, 'Mechanicus Implants', 0, 'Respirator, electoo inductors and cranial circuitry of the Cult Mechanicus.'),
    (16, 'Multiple Arms', 0, 'Extra arms grant extra attacks and +10 to Athletics.'),
    (17, 'Natural Armour', 1, 'Armour of the given value on all locations.'),
    (18, 'Natural Weapons', 0, 'Claws, teeth or horns usable as a melee weapon.'),
    (19, 'Quadruped', 1, 'Moves at double the normal rate.'),
    (20, 'Regeneration', 1, 'Heals wounds each round on a Toughness test.'),
    (21, 'Sanctioned', 0, 'A sanctioned psyker of the Adeptus Astra Telepathica.'),
    (22, 'Size', 1, 'Larger or smaller than a human; modifies hits and movement.'),
    (23, 'Sonar Sense', 0, 'Senses surroundings by sound within 30 metres.'),
    (24, 'Soul Bound', 0, 'Soul bound to the Emperor; protected from daemonic possession.'),
    (25, 'Space Marines Implants', 0, 'The gene-seed organs of the Adeptus Astartes.'),
    (26, 'Sturdy', 0, '+20 to resist grappling and knock down.'),
    (27, 'Toxic', 1, 'Natural weapons poison the target.'),
    (28, 'Unnatural Agility', 1, 'Agility bonus is increased by the rating.'),
    (29, 'Unnatural Senses', 1, 'Senses surroundings out to the given range.'),
    (30, 'Unnatural Strength', 1, 'Strength bonus is increased by the rating.'),
    (31, 'Unnatural Toughness', 1, 'Toughness bonus is increased by the rating.'),
    (32, 'Warp Instability', 0, 'Must test Willpower when damaged or be banished.'),
    (33, 'Bionics', 0, 'Bionic replacements for lost body parts.'),
    (34, 'Bonus Wounds', 1, 'Additional wounds.'),
    (35, 'Chameleonic', 0, 'Skin shifts colour to blend with surroundings.'),
    (36, 'Cumbersome Stature', 0, 'Bulky frame hampers fine movement.'),
    (37, 'Duty Bound', 0, 'Bound by duty to the regiment.'),
    (38, 'Favourite Weapons', 1, 'Favoured weapons of the regiment.'),
    (39, 'Forsaken', 0, 'Cast out from the Imperium''s favour.'),
    (40, 'Hardy', 0, 'Always heals as if lightly damaged.'),
    (41, 'Implanted', 0, 'Bears implants of the Adeptus Mechanicus.'),
    (42, 'Low Profile', 1, 'Harder to notice and to hit.'),
    (43, 'Machine Learning', 0, 'Learns from machine data.'),
    (44, 'Non Integrated Power Source', 0, 'Implants need an external power source.'),
    (45, 'Open Minded', 1, 'Open to ideas from other worlds.'),
    (46, 'Outsider', 0, 'A stranger to the worlds of the Imperium.'),
    (47, 'Rampage', 0, 'Flies into a rampage when wounded.'),
    (48, 'Rending', 1, 'Natural weapons gain the Razor Sharp quality.'),
    (49, 'Racial Weapon Skill', 1, 'Skill with the weapons of the race.'),
    (50, 'Racial Weapon Training', 1, 'Trained in the weapons of the race.'),
    (51, 'Special Ammunition', 1, 'Carries special ammunition.'),
    (52, 'Sound Constitution', 0, 'Additional wound.'),
    (53, 'Specialist Knowledge', 0, 'Knows one field of lore in depth.'),
    (54, 'Weapon Training', 1, 'Trained in weapon groups.');

-- Talents named by the creation steps, elite advances and their requirements.
INSERT INTO "Talents" ("id", "name", "tier", "firstAptitudeId", "secondAptitudeId", "isSpecialist", "isMultiple", "description") VALUES
    (1, 'Accelerated Repairs', 1, 7, 15, 0, 0, 'Repairs take half the usual time.'), -- Intelligence, Tech
    (2, 'Adamantium Faith', 3, 9, 13, 0, 0, 'Subtract Willpower bonus from degrees of failure on Fear tests.'), -- Willpower, Defence
    (3, 'Air of Authority', 2, 10, 17, 0, 0, 'Affect many more targets with Command tests.'), -- Fellowship, Leadership
    (4, 'Ambassador Imperialis', 2, 8, 19, 0, 0, '+10 to interaction tests with Imperial officials.'), -- Perception, Social
    (5, 'Ambidextrous', 1, 2, 3, 0, 0, 'No -20 penalty for using the secondary hand.'), -- Weapon Skill, Ballistic Skill
    (6, 'Ambush', 2, 6, 11, 0, 0, '+10 to hit and +WS bonus damage against unaware targets.'), -- Agility, Offence
    (7, 'Archivator', 2, 16, 19, 0, 0, 'Re-roll failed Scholastic Lore and Logic tests when researching.'), -- Knowledge, Social
    (8, 'Aspire To Vengeance', 1, 2, 11, 0, 0, 'Re-roll damage against a foe who harmed an ally.'), -- Weapon Skill, Offence
    (9, 'Aura of Faith', 2, 9, 17, 0, 0, 'Allies nearby gain +10 to resist Fear and psychic powers.'), -- Willpower, Leadership
    (10, 'Battlefield Tech-Wright', 2, 7, 15, 0, 0, 'Repair vehicles and weapons under fire as a half action.'), -- Intelligence, Tech
    (11, 'Berserk Charge', 2, 2, 11, 0, 0, '+20 to hit instead of +10 when charging.'), -- Weapon Skill, Offence
    (12, 'Blind Fighting', 1, 8, 18, 0, 0, 'Halves penalties for fighting in darkness or blinded.'), -- Perception, Fieldcraft
    (13, 'Bodyguard', 1, 6, 13, 0, 0, 'Step in to take an attack aimed at an ally.'), -- Agility, Defence
    (14, 'Bombardier', 2, 3, 12, 0, 0, 'Scatter of indirect fire is reduced.'), -- Ballistic Skill, Finesse
    (15, 'Brute of Burden', 1, 4, 18, 0, 0, 'Doubles carrying capacity.'), -- Strength, Fieldcraft
    (16, 'Bulging Biceps', 2, 4, 11, 0, 0, 'Fire heavy weapons without bracing; +20 to resist knock down.'), -- Strength, Offence
    (17, 'Calculated Barrage', 2, 3, 12, 0, 0, 'Suppressing fire gains +10 and a wider arc.'), -- Ballistic Skill, Finesse
    (18, 'Catfall', 1, 6, 18, 0, 0, 'Count falls as shorter by Agility bonus metres.'), -- Agility, Fieldcraft
    (19, 'Clues from the Crowds', 1, 1, 19, 0, 0, 'Re-roll one Inquiry test per session.'), -- General, Social
    (20, 'Cold Hearted', 1, 9, 13, 0, 0, 'Immune to Charm and seduction attempts.'), -- Willpower, Defence
    (21, 'Combat Formation', 2, 10, 17, 0, 0, 'Allies use the leader''s Intelligence bonus for Initiative.'), -- Fellowship, Leadership
    (22, 'Combat Master', 2, 2, 13, 0, 0, 'Opponents gain no bonus for outnumbering.'), -- Weapon Skill, Defence
    (23, 'Combat Sense', 2, 8, 18, 0, 0, 'Use Perception bonus for Initiative.'), -- Perception, Fieldcraft
    (24, 'Confessor', 2, 10, 19, 0, 0, 'Hear confessions to gain +10 to Inquiry and Scrutiny.'), -- Fellowship, Social
    (25, 'Constant Vigilance (Per)', 2, 8, 13, 0, 0, 'Use Perception for Initiative and roll twice.'), -- Perception, Defence
    (26, 'Creative Killer', 3, 7, 11, 0, 0, 'Improvised weapons lose the Primitive quality.'), -- Intelligence, Offence
    (27, 'Cybernetic Boost', 2, 5, 15, 0, 0, 'Implants raise the bonus of one characteristic.'), -- Toughness, Tech
    (28, 'Daemonhunter', 3, 9, 11, 0, 0, 'Re-roll failed Fear tests against daemons; damage rolls of 1 against daemons are re-rolled.'), -- Willpower, Offence
    (29, 'Deadeye Shot', 1, 3, 12, 0, 0, 'Halves the penalty for Called Shots.'), -- Ballistic Skill, Finesse
    (30, 'Deny the Witch', 2, 9, 13, 0, 0, 'Use Willpower to evade psychic attacks.'), -- Willpower, Defence
    (31, 'Die Hard', 1, 9, 13, 0, 0, 'Re-roll failed tests against blood loss.'), -- Willpower, Defence
    (32, 'Disarm', 1, 2, 13, 0, 0, 'Strip an opponent''s weapon with an opposed test.'), -- Weapon Skill, Defence
    (33, 'Disturbing Voice', 2, 10, 19, 0, 0, '+10 to Intimidate; others find the voice unsettling.'), -- Fellowship, Social
    (34, 'Double Team', 1, 1, 11, 0, 0, 'Extra +10 to hit when ganging up on a foe.'), -- General, Offence
    (35, 'Duelist', 2, 6, 11, 0, 0, '+10 to hit when fighting a single opponent.'), -- Agility, Offence
    (36, 'Electrical Succour', 1, 5, 15, 0, 0, 'Draw power from sources to remove fatigue.'), -- Toughness, Tech
    (37, 'Face in a Crowd', 2, 10, 19, 0, 0, 'Use Fellowship for Stealth tests when blending into crowds.'), -- Fellowship, Social
    (38, 'Favoured by the Warp', 3, 9, 14, 0, 0, 'Roll twice on Psychic Phenomena and choose.'), -- Willpower, Psyker
    (39, 'Fearless', 3, 9, 13, 0, 0, 'Immune to Fear and Pinning.'), -- Willpower, Defence
    (40, 'Flagellant', 1, 11, 5, 0, 0, 'Self-mortification grants +10 to resist Fear and Pinning.'), -- Offence, Toughness
    (41, 'Foresight', 1, 7, 1, 0, 0, 'Spend ten minutes planning to gain +10 to the next test.'), -- Intelligence, General
    (42, 'Frenzy', 1, 4, 11, 0, 0, 'Enter a frenzied state for bonuses to WS, S, T and WP.'), -- Strength, Offence
    (43, 'Hard Target', 2, 6, 13, 0, 0, '-20 to hit the character when running or charging.'), -- Agility, Defence
    (44, 'Hardened Soul', 2, 9, 13, 0, 0, 'Reduce Insanity points gained by Willpower bonus.'), -- Willpower, Defence
    (45, 'Hardy', 2, 5, 13, 0, 0, 'Always heals as if lightly damaged.'), -- Toughness, Defence
    (46, 'Hatred', 2, 2, 19, 1, 0, '+10 to melee attacks against the hated group.'), -- Weapon Skill, Social
    (47, 'Heightened Senses', 1, 8, 18, 1, 0, '+10 to tests involving the chosen sense.'), -- Perception, Fieldcraft
    (48, 'Heroic Inspiration', 3, 10, 17, 0, 0, 'Allies re-roll failed Fear and Pinning tests.'), -- Fellowship, Leadership
    (49, 'Hotshot Pilot', 2, 6, 12, 0, 0, 'Suffer fatigue to pass a vehicle test with extra degrees.'), -- Agility, Finesse
    (50, 'Inspire Wrath', 2, 10, 17, 0, 0, 'Inspire allies to enter a frenzied state.'), -- Fellowship, Leadership
    (51, 'Intellectualization', 2, 7, 16, 0, 0, 'Use Intelligence instead of Willpower against Insanity.'), -- Intelligence, Knowledge
    (52, 'Iron Discipline', 2, 9, 17, 0, 0, 'Allies under command re-roll Fear and Pinning tests.'), -- Willpower, Leadership
    (53, 'Iron Jaw', 1, 5, 13, 0, 0, 'Test Toughness to overcome Stun.'), -- Toughness, Defence
    (54, 'Iron Resolve', 2, 9, 13, 0, 0, 'Re-roll failed Fear and Pinning tests.'), -- Willpower, Defence
    (55, 'Jaded', 1, 9, 13, 0, 0, 'Mundane horrors cause no Insanity or Fear.'), -- Willpower, Defence
    (56, 'Keen Intuition', 1, 8, 19, 0, 0, 'Retry a failed Awareness test at -10.'), -- Perception, Social
    (57, 'Killer''s Eye', 3, 8, 11, 0, 0, 'Called shots on a success inflict extra effects.'), -- Perception, Offence
    (58, 'Lasgun Barrage', 2, 3, 12, 0, 0, 'Lasgun volleys gain more shots.'), -- Ballistic Skill, Finesse
    (59, 'Lasgun Volley', 1, 3, 11, 0, 0, 'Squad lasgun fire adds damage.'), -- Ballistic Skill, Offence
    (60, 'Leap Up', 1, 6, 1, 0, 0, 'Stand up as a free action.'), -- Agility, General
    (61, 'Light Sleeper', 1, 8, 18, 0, 0, 'Count as awake when asleep for Awareness and Initiative.'), -- Perception, Fieldcraft
    (62, 'Lightning Reflexes', 2, 6, 18, 0, 0, 'Double Agility bonus for Initiative.'), -- Agility, Fieldcraft
    (63, 'Litany of Condemnation', 2, 10, 19, 0, 0, 'Denounce a foe to give allies +10 against him.'), -- Fellowship, Social
    (64, 'Loyal Demeanour', 1, 10, 19, 0, 0, '+10 to convince superiors of one''s loyalty.'), -- Fellowship, Social
    (65, 'Luminen Charge', 1, 5, 15, 0, 0, 'Release stored energy as a shocking melee attack.'), -- Toughness, Tech
    (66, 'Marksman', 2, 3, 12, 0, 0, 'No penalties for long or extreme range.'), -- Ballistic Skill, Finesse
    (67, 'Mechadendrite Use', 2, 7, 15, 1, 0, 'Use a mechadendrite of the chosen type.'), -- Intelligence, Tech
    (68, 'Meditation', 1, 9, 18, 0, 0, 'Ten minutes of meditation remove a level of fatigue.'), -- Willpower, Fieldcraft
    (69, 'Mighty Shot', 3, 3, 11, 0, 0, 'Add half Ballistic Skill bonus to ranged damage.'), -- Ballistic Skill, Offence
    (70, 'Modify Payload', 2, 7, 15, 0, 0, 'Alter grenade and missile payloads.'), -- Intelligence, Tech
    (71, 'Nerves of Steel', 2, 9, 13, 0, 0, 'Re-roll failed Pinning tests.'), -- Willpower, Defence
    (72, 'Orthoproxy', 2, 9, 13, 0, 0, '+20 to resist mind control and interrogation.'), -- Willpower, Defence
    (73, 'Overkill', 3, 3, 11, 0, 0, 'Extra degrees of success add damage against foes at close range.'), -- Ballistic Skill, Offence
    (74, 'Paranoia', 2, 8, 18, 0, 0, '+2 to Initiative; the GM tests Awareness secretly.'), -- Perception, Fieldcraft
    (75, 'Peer', 1, 10, 19, 1, 0, '+10 to Fellowship tests with the chosen group.'), -- Fellowship, Social
    (76, 'Polyglot', 2, 7, 19, 0, 0, 'Understand and speak unknown languages at -10.'), -- Intelligence, Social
    (77, 'Prosanguine', 2, 5, 15, 0, 0, 'Heal damage by communing with implanted machines.'), -- Toughness, Tech
    (78, 'Pugilist', 1, 4, 11, 0, 0, 'Unarmed attacks gain the Pummeling quality.'), -- Strength, Offence
    (79, 'Push the Limit', 1, 6, 15, 0, 0, 'Push a vehicle beyond safe limits.'), -- Agility, Tech
    (80, 'Quick Draw', 1, 6, 12, 0, 0, 'Ready a weapon as a free action.'), -- Agility, Finesse
    (81, 'Radiant Presence', 2, 10, 17, 0, 0, '+10 to allies'' Willpower tests nearby.'), -- Fellowship, Leadership
    (82, 'Rapid Reaction', 2, 6, 1, 0, 0, 'Test Agility to avoid surprise.'), -- Agility, General
    (83, 'Rapid Reload', 1, 6, 18, 0, 0, 'Halve reload times.'), -- Agility, Fieldcraft
    (84, 'Resistance', 1, 5, 13, 1, 0, '+10 to resist the chosen threat.'), -- Toughness, Defence
    (85, 'Ripper Charge', 2, 4, 11, 0, 0, 'A charge knocks down the target.'), -- Strength, Offence
    (86, 'Rite of Static Overload', 2, 5, 15, 0, 0, 'Overload machine spirits near the user.'), -- Toughness, Tech
    (87, 'Skilled Rider', 1, 6, 18, 0, 0, 'Mount and dismount as a free action; +10 to ride tests.'), -- Agility, Fieldcraft
    (88, 'Sound Constitution', 1, 5, 1, 0, 1, '+1 wound per acquisition.'), -- Toughness, General
    (89, 'Sprint', 3, 6, 18, 0, 0, 'Move an extra Agility bonus metres when running.'), -- Agility, Fieldcraft
    (90, 'Step Aside', 3, 6, 13, 0, 0, 'An extra Dodge or Parry each round.'), -- Agility, Defence
    (91, 'Storm of Iron', 3, 3, 11, 0, 0, 'Full auto fire gains an extra hit.'), -- Ballistic Skill, Offence
    (92, 'Street Fighting', 2, 2, 12, 0, 0, 'Improvised and unarmed critical damage is increased.'), -- Weapon Skill, Finesse
    (93, 'Strength in the Creed', 2, 9, 19, 0, 0, 'Re-roll failed Willpower tests against heresy.'), -- Willpower, Social
    (94, 'Strong Minded', 2, 9, 13, 0, 0, 'Re-roll failed tests against psychic powers.'), -- Willpower, Defence
    (95, 'Subversive Programming', 2, 7, 15, 0, 0, 'Turn machines against their masters.'), -- Intelligence, Tech
    (96, 'Sure Strike', 1, 2, 12, 0, 0, 'Halves the penalty for melee Called Shots.'), -- Weapon Skill, Finesse
    (97, 'Swift Attack', 2, 2, 12, 0, 0, 'Make two melee attacks as a full action.'), -- Weapon Skill, Finesse
    (98, 'Swift Suture', 2, 7, 18, 0, 0, 'First aid as a half action.'), -- Intelligence, Fieldcraft
    (99, 'Take Them Alive', 2, 2, 12, 0, 0, 'Inflict stun damage without penalties.'), -- Weapon Skill, Finesse
    (100, 'Takedown', 1, 2, 11, 0, 0, 'Make a melee attack that stuns instead of damaging.'), -- Weapon Skill, Offence
    (101, 'Tank Hunter', 2, 3, 11, 0, 0, 'Add Ballistic Skill bonus to damage against vehicles.'), -- Ballistic Skill, Offence
    (102, 'Technical Knock', 1, 7, 15, 0, 0, 'Unjam a weapon as a half action.'), -- Intelligence, Tech
    (103, 'The Flesh is Weak', 2, 5, 13, 0, 1, 'Gain Machine trait points of armour.'), -- Toughness, Defence
    (104, 'Tireless', 1, 5, 9, 0, 0, 'Ignore the first level of fatigue from exertion.'), -- Toughness, Willpower
    (105, 'Total Recall', 1, 7, 16, 0, 0, 'Recall anything once learned with an Intelligence test.'), -- Intelligence, Knowledge
    (106, 'True Grit', 3, 5, 13, 0, 0, 'Reduce critical damage by Toughness bonus.'), -- Toughness, Defence
    (107, 'Unarmed Warrior', 1, 4, 11, 0, 0, 'Unarmed attacks deal 1d10+SB and lose Primitive.'), -- Strength, Offence
    (108, 'Unremarkable', 1, 1, 19, 0, 0, 'Others at -20 to notice or remember the character.'), -- General, Social
    (109, 'Unshakeable Faith', 2, 9, 13, 0, 0, 'Re-roll failed Fear tests.'), -- Willpower, Defence
    (110, 'Unstoppable Charge', 2, 4, 11, 0, 0, 'Charges cannot be stopped by knock down.'), -- Strength, Offence
    (111, 'Vengeful Protector', 2, 2, 13, 0, 0, 'Strike back at one who harms an ally.'), -- Weapon Skill, Defence
    (112, 'Vigilant', 1, 8, 18, 0, 0, '+10 to Awareness tests while on watch.'), -- Perception, Fieldcraft
    (113, 'Warp Sense', 1, 8, 14, 0, 0, 'Use Psyniscience as a free action.'), -- Perception, Psyker
    (114, 'Weapon Intuition', 2, 7, 12, 0, 0, 'Ignore penalties for unfamiliar weapons.'), -- Intelligence, Finesse
    (115, 'Weapon Training', 1, 1, 12, 1, 0, 'Use weapons of the chosen group without penalty.'), -- General, Finesse
    (116, 'Weapon-Tech', 1, 7, 15, 0, 0, 'Tune a weapon to gain extra damage.'), -- Intelligence, Tech
    -- given by the Only War advanced specialities (Longshooter, Fixer, Trailblazer, Enginseer Prime, Crimson Exemplar)
    (117, 'The Bigger They Are', 2, 3, 11, 0, 0, 'Ranged attacks against foes of greater Size inflict extra damage.'), -- Ballistic Skill, Offence
    (118, 'Ratling Requisitions', 2, 10, 19, 0, 0, 'Scrounges supplies: bonus to Logistics tests for the squad.'), -- Fellowship, Social
    (119, 'Surefoot Wayfinder', 2, 6, 18, 0, 0, 'Crosses difficult terrain unhindered and leads others through it.'), -- Agility, Fieldcraft
    (120, 'Ferric Summons', 1, 9, 15, 0, 0, 'Summon metal objects of up to 2 kg per Willpower bonus from 40 metres.'), -- Willpower, Tech
    (121, 'Integrated Weapon Expertise', 2, 3, 15, 0, 0, 'Fights with the weapons built into his implants without penalty.'), -- Ballistic Skill, Tech
    -- given by the Gen-Heretek elite advance
    (122, 'Enemy', 1, 10, 19, 1, 0, '-10 to Fellowship tests with the chosen group.'); -- Fellowship, Social

-- Talent sets: every talent above belongs to each main talent set (the sets the creation types offer).
INSERT INTO "TalentSetMatcher" ("talentId", "name")
SELECT t."id", s."name" FROM "Talents" t CROSS JOIN (SELECT column1 AS "name" FROM (VALUES
    ('DH2Default'),
    ('RT2Default'),
    ('OWDefault'),
    ('ObrivelDefault'),
    ('OWObrivel'),
    ('DWObrivel'))) s;

-- Talent requirements: characteristic thresholds, skill ranks (1 known, 2 +10 ...), talents, traits.
INSERT INTO "TalentCharacteristicRequirement" ("id", "talentId", "characteristicId", "threshold", "choice", "multiple") VALUES
    (1, 1, 6, 30, 0, NULL), -- Accelerated Repairs: Int 30
    (2, 2, 8, 45, 0, NULL), -- Adamantium Faith: WP 45
    (3, 3, 9, 30, 0, NULL), -- Air of Authority: Fel 30
    (4, 4, 7, 30, 0, NULL), -- Ambassador Imperialis: Per 30
    (5, 4, 8, 30, 0, NULL), -- Ambassador Imperialis: WP 30
    (6, 5, 5, 30, 0, NULL), -- Ambidextrous: Ag 30
    (7, 6, 5, 40, 0, NULL), -- Ambush: Ag 40
    (8, 7, 6, 40, 0, NULL), -- Archivator: Int 40
    (9, 9, 8, 40, 0, NULL), -- Aura of Faith: WP 40
    (10, 11, 3, 35, 0, NULL), -- Berserk Charge: S 35
    (11, 12, 7, 30, 0, NULL), -- Blind Fighting: Per 30
    (12, 13, 5, 35, 0, NULL), -- Bodyguard: Ag 35
    (13, 14, 2, 35, 0, NULL), -- Bombardier: BS 35
    (14, 16, 3, 45, 0, NULL), -- Bulging Biceps: S 45
    (15, 17, 2, 35, 0, NULL), -- Calculated Barrage: BS 35
    (16, 18, 5, 30, 0, NULL), -- Catfall: Ag 30
    (17, 19, 9, 30, 0, NULL), -- Clues from the Crowds: Fel 30
    (18, 21, 6, 40, 0, NULL), -- Combat Formation: Int 40
    (19, 22, 1, 30, 0, NULL), -- Combat Master: WS 30
    (20, 23, 7, 40, 0, NULL), -- Combat Sense: Per 40
    (21, 24, 9, 35, 0, NULL), -- Confessor: Fel 35
    (22, 25, 7, 35, 0, NULL), -- Constant Vigilance (Per): Per 35
    (23, 26, 6, 40, 0, NULL), -- Creative Killer: Int 40
    (24, 28, 8, 40, 0, NULL), -- Daemonhunter: WP 40
    (25, 29, 2, 30, 0, NULL), -- Deadeye Shot: BS 30
    (26, 30, 8, 35, 0, NULL), -- Deny the Witch: WP 35
    (27, 31, 8, 40, 0, NULL), -- Die Hard: WP 40
    (28, 32, 5, 30, 0, NULL), -- Disarm: Ag 30
    (29, 35, 5, 35, 0, NULL), -- Duelist: Ag 35
    (30, 37, 9, 30, 0, NULL), -- Face in a Crowd: Fel 30
    (31, 38, 8, 35, 0, NULL), -- Favoured by the Warp: WP 35
    (32, 40, 8, 30, 0, NULL), -- Flagellant: WP 30
    (33, 41, 6, 30, 0, NULL), -- Foresight: Int 30
    (34, 43, 5, 40, 0, NULL), -- Hard Target: Ag 40
    (35, 44, 8, 40, 0, NULL), -- Hardened Soul: WP 40
    (36, 45, 4, 40, 0, NULL), -- Hardy: T 40
    (37, 48, 9, 40, 0, NULL), -- Heroic Inspiration: Fel 40
    (38, 49, 5, 35, 0, NULL), -- Hotshot Pilot: Ag 35
    (39, 50, 9, 30, 0, NULL), -- Inspire Wrath: Fel 30
    (40, 51, 6, 35, 0, NULL), -- Intellectualization: Int 35
    (41, 52, 8, 30, 0, NULL), -- Iron Discipline: WP 30
    (42, 53, 4, 40, 0, NULL), -- Iron Jaw: T 40
    (43, 55, 8, 40, 0, NULL), -- Jaded: WP 40
    (44, 56, 6, 35, 0, NULL), -- Keen Intuition: Int 35
    (45, 57, 2, 50, 0, NULL), -- Killer's Eye: BS 50
    (46, 57, 7, 45, 0, NULL), -- Killer's Eye: Per 45
    (47, 58, 2, 35, 0, NULL), -- Lasgun Barrage: BS 35
    (48, 59, 2, 30, 0, NULL), -- Lasgun Volley: BS 30
    (49, 60, 5, 30, 0, NULL), -- Leap Up: Ag 30
    (50, 61, 7, 30, 0, NULL), -- Light Sleeper: Per 30
    (51, 62, 5, 40, 0, NULL), -- Lightning Reflexes: Ag 40
    (52, 63, 9, 35, 0, NULL), -- Litany of Condemnation: Fel 35
    (53, 66, 2, 35, 0, NULL), -- Marksman: BS 35
    (54, 68, 8, 30, 0, NULL), -- Meditation: WP 30
    (55, 69, 2, 40, 0, NULL), -- Mighty Shot: BS 40
    (56, 71, 8, 30, 0, NULL), -- Nerves of Steel: WP 30
    (57, 73, 2, 45, 0, NULL), -- Overkill: BS 45
    (58, 75, 9, 30, 0, NULL), -- Peer: Fel 30
    (59, 76, 6, 40, 0, NULL), -- Polyglot: Int 40
    (60, 76, 9, 30, 0, NULL), -- Polyglot: Fel 30
    (61, 77, 6, 40, 0, NULL), -- Prosanguine: Int 40
    (62, 78, 3, 35, 0, NULL), -- Pugilist: S 35
    (63, 81, 9, 40, 0, NULL), -- Radiant Presence: Fel 40
    (64, 82, 5, 40, 0, NULL), -- Rapid Reaction: Ag 40
    (65, 85, 3, 40, 0, NULL), -- Ripper Charge: S 40
    (66, 87, 5, 30, 0, NULL), -- Skilled Rider: Ag 30
    (67, 90, 5, 40, 0, NULL), -- Step Aside: Ag 40
    (68, 91, 2, 45, 0, NULL), -- Storm of Iron: BS 45
    (69, 92, 1, 30, 0, NULL), -- Street Fighting: WS 30
    (70, 93, 8, 35, 0, NULL), -- Strength in the Creed: WP 35
    (71, 94, 8, 30, 0, NULL), -- Strong Minded: WP 30
    (72, 96, 1, 30, 0, NULL), -- Sure Strike: WS 30
    (73, 97, 1, 30, 0, NULL), -- Swift Attack: WS 30
    (74, 99, 1, 40, 0, NULL), -- Take Them Alive: WS 40
    (75, 101, 2, 40, 0, NULL), -- Tank Hunter: BS 40
    (76, 102, 6, 30, 0, NULL), -- Technical Knock: Int 30
    (77, 103, 8, 40, 0, NULL), -- The Flesh is Weak: WP 40
    (78, 104, 4, 35, 0, NULL), -- Tireless: T 35
    (79, 105, 6, 30, 0, NULL), -- Total Recall: Int 30
    (80, 106, 4, 40, 0, NULL), -- True Grit: T 40
    (81, 107, 1, 35, 0, NULL), -- Unarmed Warrior: WS 35
    (82, 107, 5, 35, 0, NULL), -- Unarmed Warrior: Ag 35
    (83, 109, 8, 35, 0, NULL), -- Unshakeable Faith: WP 35
    (84, 110, 3, 40, 0, NULL), -- Unstoppable Charge: S 40
    (85, 111, 1, 35, 0, NULL), -- Vengeful Protector: WS 35
    (86, 112, 7, 30, 0, NULL), -- Vigilant: Per 30
    (87, 113, 7, 30, 0, NULL), -- Warp Sense: Per 30
    (88, 114, 6, 40, 0, NULL), -- Weapon Intuition: Int 40
    (89, 116, 6, 40, 0, NULL); -- Weapon-Tech: Int 40

INSERT INTO "TalentSkillRequirement" ("id", "talentId", "skillId", "rank", "speciality", "howManySkills", "choice") VALUES
    (1, 6, 29, 2, NULL, 1, 0), -- Ambush: Stealth rank 2
    (2, 10, 31, 2, NULL, 1, 0), -- Battlefield Tech-Wright: Tech-Use rank 2
    (3, 25, 3, 2, NULL, 1, 0), -- Constant Vigilance (Per): Awareness rank 2
    (4, 33, 13, 1, NULL, 1, 0), -- Disturbing Voice: Intimidate rank 1
    (5, 52, 5, 2, NULL, 1, 0), -- Iron Discipline: Command rank 2
    (6, 70, 31, 2, NULL, 1, 0), -- Modify Payload: Tech-Use rank 2
    (7, 77, 31, 2, NULL, 1, 0), -- Prosanguine: Tech-Use rank 2
    (8, 79, 21, 2, NULL, 1, 0), -- Push the Limit: Operate (Surface) rank 2
    (9, 95, 31, 2, NULL, 1, 0), -- Subversive Programming: Tech-Use rank 2
    (10, 98, 16, 2, NULL, 1, 0), -- Swift Suture: Medicae rank 2
    (11, 113, 24, 1, NULL, 1, 0), -- Warp Sense: Psyniscience rank 1
    (12, 116, 31, 2, NULL, 1, 0); -- Weapon-Tech: Tech-Use rank 2

INSERT INTO "TalentTalentRequirement" ("id", "talentId", "requirementId", "speciality", "howMany", "choice") VALUES
    (1, 2, 55, NULL, 1, 0), -- Adamantium Faith: Jaded
    (2, 2, 84, 'Fear', 1, 0), -- Adamantium Faith: Resistance Fear
    (3, 37, 19, NULL, 1, 0), -- Face in a Crowd: Clues from the Crowds
    (4, 39, 71, NULL, 1, 0), -- Fearless: Nerves of Steel
    (5, 54, 84, 'Fear', 1, 0), -- Iron Resolve: Resistance Fear
    (6, 54, 55, NULL, 1, 0), -- Iron Resolve: Jaded
    (7, 94, 84, 'Psychic Powers', 1, 0); -- Strong Minded: Resistance Psychic Powers

INSERT INTO "TalentTraitRequirement" ("id", "talentId", "traitId") VALUES
    (1, 27, 15), -- Cybernetic Boost: Mechanicus Implants
    (2, 36, 15), -- Electrical Succour: Mechanicus Implants
    (3, 65, 15), -- Luminen Charge: Mechanicus Implants
    (4, 67, 15), -- Mechadendrite Use: Mechanicus Implants
    (5, 72, 15), -- Orthoproxy: Mechanicus Implants
    (6, 86, 15), -- Rite of Static Overload: Mechanicus Implants
    (7, 103, 15), -- The Flesh is Weak: Mechanicus Implants
    (8, 120, 15); -- Ferric Summons: Mechanicus Implants

-- Psychic powers named by the elite advances, in the power set of the Psyker advance (DH2Psychic); then a Biomancy line of
-- the DH2 core book whose prerequisites chain (DH2Psychic), and Only War core powers (OWPsychic for any OW psyker, the
-- prerequisite-free ones a starting Sanctioned Psyker can take also in OWSanctionedPsyker, the IG_PSYKER speciality's set).
INSERT INTO "Powers" ("id", "name", "discipline", "xp", "isMultiple", "briefDescription", "fullDescription") VALUES
    (1, 'Inferno', 'Pyromancy', 300, 0, 'Engulf a wide area in fire.', 'The psyker sets an area of 5 metres per psy rating ablaze; everyone within takes 1d10+PR energy damage and tests against catching fire.'),
    (2, 'Precognition', 'Divination', 200, 0, 'Glimpse the next moments.', 'The psyker''s next test gains a bonus of +10 per psy rating as he foresees its outcome.'),
    (3, 'Winding Fate', 'Divination', 200, 0, 'Turn fate aside.', 'Once per turn the psyker lets a target re-roll a test, taking the better result.'),
    (4, 'Invigourate', 'Biomancy', 100, 0, 'Shake off weariness.', 'The psyker strips levels of fatigue, up to his psy rating in all, from himself and nearby allies; then he must rest for half a day.'),
    (5, 'Smite', 'Biomancy', 200, 0, 'Hurl bio-lightning.', 'A barrage of lightning drawn from the psyker''s own body: 1d10+PR energy damage with penetration 4.'),
    (6, 'Enfeeble', 'Biomancy', 100, 0, 'Sap a foe''s body.', 'A target that fails to resist is stunned for a round and, while the power lasts, tires whenever it rolls doubles.'),
    (7, 'Life Leech', 'Biomancy', 400, 0, 'Drain a foe''s vigour.', 'The target loses 1d10+PR Toughness and the psyker grows tougher for as long as the drain lasts.'),
    (8, 'Haemorrhage', 'Biomancy', 400, 0, 'Burst a foe''s veins.', 'The target bleeds for PR damage plus one per degree of failure, ignoring armour; if it dies, the power may leap to another foe nearby.'),
    (9, 'Assail', 'Telekinesis', 200, 0, 'Fling debris at a foe.', 'The psyker tears up an object and hurls it for 1d10+PR impact damage with penetration 2; a strong hit knocks the target down.'),
    (10, 'Crush', 'Telekinesis', 300, 0, 'Squeeze a foe in an unseen fist.', 'A target that fails a Toughness test takes 1d10+PR impact damage and is held fast for a while.'),
    (11, 'Fire Shield', 'Pyromancy', 300, 0, 'Wreathe yourself in flame.', 'While sustained, anyone within range who strikes the psyker takes PR energy damage that armour and toughness do not reduce.'),
    (12, 'Psychic Shriek', 'Telepathy', 300, 0, 'Scream into a mind.', 'A single target takes 1d10+2+2xPR explosive damage from a psychic howl, with Concussive (1).'),
    (13, 'Endurance', 'Biomancy', 300, 0, 'Knit wounds, steady nerves.', 'The psyker and up to PR allies nearby regain half his psy rating in wounds and shake off pinning; usable once in 12 hours.');

INSERT INTO "PowerSetMatcher" ("id", "powerId", "name") VALUES
    (1, 1, 'DH2Psychic'),
    (2, 2, 'DH2Psychic'),
    (3, 3, 'DH2Psychic'),
    (4, 4, 'DH2Psychic'),
    (5, 5, 'DH2Psychic'),
    (6, 6, 'DH2Psychic'),
    (7, 7, 'DH2Psychic'),
    (8, 8, 'DH2Psychic'),
    (9, 9, 'OWPsychic'),
    (10, 10, 'OWPsychic'),
    (11, 11, 'OWPsychic'),
    (12, 12, 'OWPsychic'),
    (13, 13, 'OWPsychic'),
    (14, 9, 'OWSanctionedPsyker'),
    (15, 11, 'OWSanctionedPsyker'),
    (16, 12, 'OWSanctionedPsyker');

-- Power prerequisites (DH2 core p. 200-202, Only War core): another power, a psy rating, a characteristic.
INSERT INTO "PowerPowerRequirement" ("id", "powerId", "requirementId", "choice") VALUES
    (1, 5, 4, 0), -- Smite: Invigourate
    (2, 6, 5, 0), -- Enfeeble: Smite
    (3, 7, 6, 0), -- Life Leech: Enfeeble
    (4, 8, 7, 0), -- Haemorrhage: Life Leech
    (5, 10, 9, 0); -- Crush: Assail

INSERT INTO "PowerRatingRequirement" ("id", "powerId", "rating", "ratingType") VALUES
    (1, 8, 4, 'Psyker'), -- Haemorrhage: Psy Rating 4
    (2, 12, 3, 'Psyker'); -- Psychic Shriek: Psy Rating 3

INSERT INTO "PowerCharacteristicRequirement" ("id", "powerId", "characteristicId", "value") VALUES
    (1, 4, 4, 30), -- Invigourate: T 30
    (2, 5, 8, 40), -- Smite: WP 40
    (3, 6, 4, 35), -- Enfeeble: T 35
    (4, 7, 4, 40), -- Life Leech: T 40
    (5, 13, 4, 30); -- Endurance: T 30

-- Mutations: per mutation set ("Default", "Obrivel") the rolls 1..100 are covered without gaps (5d10 and d100 rolls).
INSERT INTO "Mutations" ("id", "set", "randomMinimum", "randomMaximum", "name", "woundsBonus", "description") VALUES
    (1, 'Default', 1, 10, 'Grotesque', NULL, 'Hideously deformed; -20 to Fellowship tests with Imperials.'),
    (2, 'Default', 11, 15, 'Tough Hide', NULL, 'Thick leathery skin gives 2 points of natural armour.'),
    (3, 'Default', 16, 20, 'Misshapen', NULL, 'Twisted body; -1d10 Agility.'),
    (4, 'Default', 21, 25, 'Feels No Pain', 3, 'Numb to pain; gains wounds and ignores stun.'),
    (5, 'Default', 26, 30, 'Brute', NULL, 'Hulking form; +10 Strength and Toughness, -10 Agility.'),
    (6, 'Default', 31, 35, 'Nightsider', NULL, 'Eyes adapted to darkness; Dark Sight, blinded by bright light.'),
    (7, 'Default', 36, 40, 'Big Eyes', NULL, 'Huge eyes; +10 to sight-based Awareness.'),
    (8, 'Default', 41, 45, 'Malformed Hands', NULL, 'Twisted hands; -10 to Weapon Skill and Ballistic Skill.'),
    (9, 'Default', 46, 50, 'Toxic Blood', NULL, 'Poisoned blood; -10 Intelligence, +10 to resist poisons.'),
    (10, 'Default', 51, 55, 'Wyrdling', NULL, 'Touched by the warp; gains a minor psychic gift.'),
    (11, 'Default', 56, 60, 'Vile Deformity', NULL, 'Revolting deformity causing Fear (1).'),
    (12, 'Default', 61, 65, 'Aberration', NULL, 'Bestial features; Natural Weapons and -10 Intelligence.'),
    (13, 'Default', 66, 70, 'Degenerate Mind', NULL, 'Crippled intellect; -1d10 Intelligence.'),
    (14, 'Default', 71, 75, 'Ravaged Body', NULL, 'Multiple deformities; -10 Fellowship and a further mutation.'),
    (15, 'Default', 76, 80, 'Clawed/Fanged', NULL, 'Claws or fangs; gains Natural Weapons.'),
    (16, 'Default', 81, 85, 'Necrophage', NULL, 'Feeds on the dead; Regeneration (1) and +10 Toughness.'),
    (17, 'Default', 86, 90, 'Corrupted Flesh', NULL, 'Flesh crawls with vermin; causes revulsion.'),
    (18, 'Default', 91, 95, 'Venomous', NULL, 'Natural weapons gain the Toxic trait.'),
    (19, 'Default', 96, 99, 'Hideous Strength', NULL, 'Unnatural Strength (1).'),
    (20, 'Default', 100, 100, 'Multiple Appendages', NULL, 'Extra limbs; gains Multiple Arms.'),
    (21, 'Obrivel', 1, 10, 'Grotesque', NULL, 'Hideously deformed; -20 to Fellowship tests with Imperials.'),
    (22, 'Obrivel', 11, 15, 'Tough Hide', NULL, 'Thick leathery skin gives 2 points of natural armour.'),
    (23, 'Obrivel', 16, 20, 'Misshapen', NULL, 'Twisted body; -1d10 Agility.'),
    (24, 'Obrivel', 21, 25, 'Feels No Pain', 3, 'Numb to pain; gains wounds and ignores stun.'),
    (25, 'Obrivel', 26, 30, 'Brute', NULL, 'Hulking form; +10 Strength and Toughness, -10 Agility.'),
    (26, 'Obrivel', 31, 35, 'Nightsider', NULL, 'Eyes adapted to darkness; Dark Sight, blinded by bright light.'),
    (27, 'Obrivel', 36, 40, 'Big Eyes', NULL, 'Huge eyes; +10 to sight-based Awareness.'),
    (28, 'Obrivel', 41, 45, 'Malformed Hands', NULL, 'Twisted hands; -10 to Weapon Skill and Ballistic Skill.'),
    (29, 'Obrivel', 46, 50, 'Toxic Blood', NULL, 'Poisoned blood; -10 Intelligence, +10 to resist poisons.'),
    (30, 'Obrivel', 51, 55, 'Wyrdling', NULL, 'Touched by the warp; gains a minor psychic gift.'),
    (31, 'Obrivel', 56, 60, 'Vile Deformity', NULL, 'Revolting deformity causing Fear (1).'),
    (32, 'Obrivel', 61, 65, 'Aberration', NULL, 'Bestial features; Natural Weapons and -10 Intelligence.'),
    (33, 'Obrivel', 66, 70, 'Degenerate Mind', NULL, 'Crippled intellect; -1d10 Intelligence.'),
    (34, 'Obrivel', 71, 75, 'Ravaged Body', NULL, 'Multiple deformities; -10 Fellowship and a further mutation.'),
    (35, 'Obrivel', 76, 80, 'Clawed/Fanged', NULL, 'Claws or fangs; gains Natural Weapons.'),
    (36, 'Obrivel', 81, 85, 'Necrophage', NULL, 'Feeds on the dead; Regeneration (1) and +10 Toughness.'),
    (37, 'Obrivel', 86, 90, 'Corrupted Flesh', NULL, 'Flesh crawls with vermin; causes revulsion.'),
    (38, 'Obrivel', 91, 95, 'Venomous', NULL, 'Natural weapons gain the Toxic trait.'),
    (39, 'Obrivel', 96, 99, 'Hideous Strength', NULL, 'Unnatural Strength (1).'),
    (40, 'Obrivel', 100, 100, 'Multiple Appendages', NULL, 'Extra limbs; gains Multiple Arms.');

-- What a mutation gives: traits (with their rating) and characteristic modifiers.
INSERT INTO "MutationTraits" ("id", "mutationId", "traitId", "howMany", "characteristicId") VALUES
    (1, 2, 17, 2, NULL), -- Default Tough Hide: Natural Armour:2
    (2, 6, 10, NULL, NULL), -- Default Nightsider: Dark Sight
    (3, 11, 12, 1, NULL), -- Default Vile Deformity: Fear:1
    (4, 12, 18, NULL, NULL), -- Default Aberration: Natural Weapons
    (5, 15, 18, NULL, NULL), -- Default Clawed/Fanged: Natural Weapons
    (6, 16, 20, 1, NULL), -- Default Necrophage: Regeneration:1
    (7, 18, 27, 1, NULL), -- Default Venomous: Toxic:1
    (8, 19, 30, 1, NULL), -- Default Hideous Strength: Unnatural Strength:1
    (9, 20, 16, NULL, NULL), -- Default Multiple Appendages: Multiple Arms
    (10, 22, 17, 2, NULL), -- Obrivel Tough Hide: Natural Armour:2
    (11, 26, 10, NULL, NULL), -- Obrivel Nightsider: Dark Sight
    (12, 31, 12, 1, NULL), -- Obrivel Vile Deformity: Fear:1
    (13, 32, 18, NULL, NULL), -- Obrivel Aberration: Natural Weapons
    (14, 35, 18, NULL, NULL), -- Obrivel Clawed/Fanged: Natural Weapons
    (15, 36, 20, 1, NULL), -- Obrivel Necrophage: Regeneration:1
    (16, 38, 27, 1, NULL), -- Obrivel Venomous: Toxic:1
    (17, 39, 30, 1, NULL), -- Obrivel Hideous Strength: Unnatural Strength:1
    (18, 40, 16, NULL, NULL); -- Obrivel Multiple Appendages: Multiple Arms

INSERT INTO "MutationCharacteristics" ("id", "mutationId", "characteristicId", "value") VALUES
    (1, 5, 3, 10), -- Default Brute: S 10
    (2, 5, 4, 10), -- Default Brute: T 10
    (3, 5, 5, -10), -- Default Brute: Ag -10
    (4, 8, 1, -10), -- Default Malformed Hands: WS -10
    (5, 8, 2, -10), -- Default Malformed Hands: BS -10
    (6, 9, 6, -10), -- Default Toxic Blood: Int -10
    (7, 12, 6, -10), -- Default Aberration: Int -10
    (8, 14, 9, -10), -- Default Ravaged Body: Fel -10
    (9, 16, 4, 10), -- Default Necrophage: T 10
    (10, 25, 3, 10), -- Obrivel Brute: S 10
    (11, 25, 4, 10), -- Obrivel Brute: T 10
    (12, 25, 5, -10), -- Obrivel Brute: Ag -10
    (13, 28, 1, -10), -- Obrivel Malformed Hands: WS -10
    (14, 28, 2, -10), -- Obrivel Malformed Hands: BS -10
    (15, 29, 6, -10), -- Obrivel Toxic Blood: Int -10
    (16, 32, 6, -10), -- Obrivel Aberration: Int -10
    (17, 34, 9, -10), -- Obrivel Ravaged Body: Fel -10
    (18, 36, 4, 10); -- Obrivel Necrophage: T 10

-- Malignancies: the d100 malignancy roll, 1..100 covered without gaps.
INSERT INTO "Malignancies" ("id", "randomMinimum", "randomMaximum", "name", "description") VALUES
    (1, 1, 5, 'Palsy', 'Tremors; -1d10 Agility.'),
    (2, 6, 10, 'Dark-hearted', 'Cruel and callous; -1d10 Fellowship.'),
    (3, 11, 15, 'Ill-fortuned', 'Once per session a successful test must be re-rolled.'),
    (4, 16, 20, 'Skin Afflictions', 'Boils and lesions; -20 to Charm tests.'),
    (5, 21, 25, 'Night Eyes', 'Light pains the eyes; -10 in bright light.'),
    (6, 26, 30, 'Morbid', 'Obsessed with death; -1d10 Intelligence.'),
    (7, 31, 35, 'Witch-mark', 'A minor physical mark of the warp.'),
    (8, 36, 40, 'Fell Obsession', 'An obsession the character must pursue.'),
    (9, 41, 45, 'Irrational Nausea', 'Sickened by one common thing.'),
    (10, 46, 50, 'Wasted Frame', 'Gaunt body; -1d10 Strength.'),
    (11, 51, 55, 'Sickly', 'Weak constitution; -1d10 Toughness.'),
    (12, 56, 60, 'Tainted Blood', 'Blood smells of corruption; animals shun him.'),
    (13, 61, 65, 'Malign Sight', 'Eyes change colour and unsettle onlookers.'),
    (14, 66, 70, 'Bloodlust', 'Must test Willpower to stop attacking a foe.'),
    (15, 71, 75, 'Blasphemous Incantations', 'Mutters heretical words in sleep.'),
    (16, 76, 80, 'Shadow of Night', 'Shadows deepen around the character.'),
    (17, 81, 85, 'Warp-Touched', 'Unnerving presence; -10 to Fellowship tests.'),
    (18, 86, 90, 'Cursed', 'Machine spirits and beasts react badly to him.'),
    (19, 91, 95, 'Glimpses of the Warp', 'Visions of the warp; gains 1d5 insanity.'),
    (20, 96, 100, 'Chaos Favoured', 'The Dark Gods take notice; +1d10 corruption.');

