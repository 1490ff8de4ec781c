-- Schema of CharacterData.db, the game database the program opens (LocalCharacterDbContext, Database.Migrate()).
-- Produced once by EF Core 3.1.8's SQLite migrations SQL generator from the model in
-- src/Migrations/LocalCharacterDbContextModelSnapshot.cs (the model after DH8EliteAdvances), with the talent and
-- power set matchers one-to-many as the entity classes in 002 declare them (TalentEntity.Sets, PowerEntity.Sets),
-- and with PowerSkillRequirement.choice, which DH8EliteAdvances adds and PowerSkillRequirementEntity maps but the
-- snapshot lacks.
-- The build turns this file and CharacterData.data.sql into CharacterData.db in the output folder.
PRAGMA foreign_keys = ON;
CREATE TABLE "Aptitudes" (
    "id" INTEGER NOT NULL CONSTRAINT "PK_Aptitudes" PRIMARY KEY AUTOINCREMENT,
    "isCharacteristicBased" INTEGER NOT NULL,
    "name" TEXT NOT NULL
);
CREATE TABLE "Malignancies" (
    "id" INTEGER NOT NULL CONSTRAINT "PK_Malignancies" PRIMARY KEY AUTOINCREMENT,
    "description" TEXT NOT NULL,
    "name" TEXT NOT NULL,
    "randomMaximum" INTEGER NOT NULL,
    "randomMinimum" INTEGER NOT NULL
);
CREATE TABLE "Mutations" (
    "id" INTEGER NOT NULL CONSTRAINT "PK_Mutations" PRIMARY KEY AUTOINCREMENT,
    "description" TEXT NOT NULL,
    "name" TEXT NOT NULL,
    "randomMaximum" INTEGER NOT NULL,
    "randomMinimum" INTEGER NOT NULL,
    "set" TEXT NOT NULL,
    "woundsBonus" INTEGER NULL
);
CREATE TABLE "Powers" (
    "id" INTEGER NOT NULL CONSTRAINT "PK_Powers" PRIMARY KEY AUTOINCREMENT,
    "briefDescription" TEXT NOT NULL,
    "discipline" TEXT NOT NULL,
    "fullDescription" TEXT NOT NULL,
    "isMultiple" INTEGER NOT NULL,
    "name" TEXT NOT NULL,
    "xp" INTEGER NOT NULL
);
CREATE TABLE "Traits" (
    "id" INTEGER NOT NULL CONSTRAINT "PK_Traits" PRIMARY KEY AUTOINCREMENT,
    "description" TEXT NOT NULL,
    "isMultiple" INTEGER NOT NULL,
    "name" TEXT NOT NULL
);
CREATE TABLE "User" (
    "id" INTEGER NOT NULL CONSTRAINT "PK_User" PRIMARY KEY AUTOINCREMENT,
    "keycloakId" BLOB NOT NULL
);
CREATE TABLE "Characteristics" (
    "id" INTEGER NOT NULL CONSTRAINT "PK_Characteristics" PRIMARY KEY AUTOINCREMENT,
    "firstAptitudeId" INTEGER NULL,
    "name" TEXT NOT NULL,
    "secondAptitudeId" INTEGER NULL,
    "thirdAptitudeId" INTEGER NULL,
    CONSTRAINT "FK_Characteristics_Aptitudes_firstAptitudeId" FOREIGN KEY ("firstAptitudeId") REFERENCES "Aptitudes" ("id") ON DELETE RESTRICT,
    CONSTRAINT "FK_Characteristics_Aptitudes_secondAptitudeId" FOREIGN KEY ("secondAptitudeId") REFERENCES "Aptitudes" ("id") ON DELETE RESTRICT,
    CONSTRAINT "FK_Characteristics_Aptitudes_thirdAptitudeId" FOREIGN KEY ("thirdAptitudeId") REFERENCES "Aptitudes" ("id") ON DELETE RESTRICT
);
CREATE TABLE "Skills" (
    "id" INTEGER NOT NULL CONSTRAINT "PK_Skills" PRIMARY KEY AUTOINCREMENT,
    "firstAptitudeId" INTEGER NOT NULL,
    "isSpecialist" INTEGER NOT NULL,
    "name" TEXT NOT NULL,
    "secondAptitudeId" INTEGER NOT NULL,
    CONSTRAINT "FK_Skills_Aptitudes_firstAptitudeId" FOREIGN KEY ("firstAptitudeId") REFERENCES "Aptitudes" ("id") ON DELETE CASCADE,
    CONSTRAINT "FK_Skills_Aptitudes_secondAptitudeId" FOREIGN KEY ("secondAptitudeId") REFERENCES "Aptitudes" ("id") ON DELETE CASCADE
);
CREATE TABLE "Talents" (
    "id" INTEGER NOT NULL CONSTRAINT "PK_Talents" PRIMARY KEY AUTOINCREMENT,
    "description" TEXT NOT NULL,
    "firstAptitudeId" INTEGER NULL,
    "isMultiple" INTEGER NOT NULL,
    "isSpecialist" INTEGER NOT NULL,
    "name" TEXT NOT NULL,
    "secondAptitudeId" INTEGER NULL,
    "tier" INTEGER NOT NULL,
    CONSTRAINT "FK_Talents_Aptitudes_firstAptitudeId" FOREIGN KEY ("firstAptitudeId") REFERENCES "Aptitudes" ("id") ON DELETE RESTRICT,
    CONSTRAINT "FK_Talents_Aptitudes_secondAptitudeId" FOREIGN KEY ("secondAptitudeId") REFERENCES "Aptitudes" ("id") ON DELETE RESTRICT
);
CREATE TABLE "MutationEliteAdvances" (
    "id" INTEGER NOT NULL CONSTRAINT "PK_MutationEliteAdvances" PRIMARY KEY AUTOINCREMENT,
    "mutationId" INTEGER NOT NULL,
    "name" TEXT NOT NULL,
    CONSTRAINT "FK_MutationEliteAdvances_Mutations_mutationId" FOREIGN KEY ("mutationId") REFERENCES "Mutations" ("id") ON DELETE CASCADE
);
CREATE TABLE "PowerCorruptionRequirement" (
    "id" INTEGER NOT NULL CONSTRAINT "PK_PowerCorruptionRequirement" PRIMARY KEY AUTOINCREMENT,
    "powerId" INTEGER NOT NULL,
    "value" INTEGER NOT NULL,
    CONSTRAINT "FK_PowerCorruptionRequirement_Powers_powerId" FOREIGN KEY ("powerId") REFERENCES "Powers" ("id") ON DELETE CASCADE
);
CREATE TABLE "PowerInsanityRequirement" (
    "id" INTEGER NOT NULL CONSTRAINT "PK_PowerInsanityRequirement" PRIMARY KEY AUTOINCREMENT,
    "powerId" INTEGER NOT NULL,
    "value" INTEGER NOT NULL,
    CONSTRAINT "FK_PowerInsanityRequirement_Powers_powerId" FOREIGN KEY ("powerId") REFERENCES "Powers" ("id") ON DELETE CASCADE
);
CREATE TABLE "PowerPowerRequirement" (
    "id" INTEGER NOT NULL CONSTRAINT "PK_PowerPowerRequirement" PRIMARY KEY AUTOINCREMENT,
    "choice" INTEGER NOT NULL,
    "powerId" INTEGER NOT NULL,
    "requirementId" INTEGER NOT NULL,
    CONSTRAINT "powerId" FOREIGN KEY ("powerId") REFERENCES "Powers" ("id") ON DELETE CASCADE,
    CONSTRAINT "requirementId" FOREIGN KEY ("requirementId") REFERENCES "Powers" ("id") ON DELETE CASCADE
);
CREATE TABLE "PowerRatingRequirement" (
    "id" INTEGER NOT NULL CONSTRAINT "PK_PowerRatingRequirement" PRIMARY KEY AUTOINCREMENT,
    "powerId" INTEGER NOT NULL,
    "rating" INTEGER NOT NULL,
    "ratingType" TEXT NOT NULL,
    CONSTRAINT "FK_PowerRatingRequirement_Powers_powerId" FOREIGN KEY ("powerId") REFERENCES "Powers" ("id") ON DELETE CASCADE
);
CREATE TABLE "PowerSetMatcher" (
    "id" INTEGER NOT NULL CONSTRAINT "PK_PowerSetMatcher" PRIMARY KEY AUTOINCREMENT,
    "name" TEXT NOT NULL,
    "powerId" INTEGER NOT NULL,
    CONSTRAINT "FK_PowerSetMatcher_Powers_powerId" FOREIGN KEY ("powerId") REFERENCES "Powers" ("id") ON DELETE CASCADE
);
CREATE TABLE "Characters" (
    "id" INTEGER NOT NULL CONSTRAINT "PK_Characters" PRIMARY KEY AUTOINCREMENT,
    "active" INTEGER NOT NULL,
    "backupXp" INTEGER NULL,
    "corruption" INTEGER NOT NULL,
    "creationType" TEXT NOT NULL,
    "externalId" INTEGER NULL,
    "fate" INTEGER NOT NULL,
    "insanity" INTEGER NOT NULL,
    "name" TEXT NOT NULL,
    "notes" TEXT NULL,
    "talentSet" TEXT NOT NULL,
    "userId" INTEGER NULL,
    "wounds" INTEGER NOT NULL,
    "xpSpent" INTEGER NOT NULL,
    "xpThresholds" INTEGER NOT NULL,
    "xpToSpend" INTEGER NOT NULL,
    CONSTRAINT "FK_Characters_User_userId" FOREIGN KEY ("userId") REFERENCES "User" ("id") ON DELETE RESTRICT
);
CREATE TABLE "MutationCharacteristics" (
    "id" INTEGER NOT NULL CONSTRAINT "PK_MutationCharacteristics" PRIMARY KEY AUTOINCREMENT,
    "characteristicId" INTEGER NOT NULL,
    "mutationId" INTEGER NOT NULL,
    "value" INTEGER NOT NULL,
    CONSTRAINT "FK_MutationCharacteristics_Characteristics_characteristicId" FOREIGN KEY ("characteristicId") REFERENCES "Characteristics" ("id") ON DELETE CASCADE,
    CONSTRAINT "FK_MutationCharacteristics_Mutations_mutationId" FOREIGN KEY ("mutationId") REFERENCES "Mutations" ("id") ON DELETE CASCADE
);
CREATE TABLE "MutationTraits" (
    "id" INTEGER NOT NULL CONSTRAINT "PK_MutationTraits" PRIMARY KEY AUTOINCREMENT,
    "characteristicId" INTEGER NULL,
    "howMany" INTEGER NULL,
    "mutationId" INTEGER NOT NULL,
    "traitId" INTEGER NOT NULL,
    CONSTRAINT "FK_MutationTraits_Characteristics_characteristicId" FOREIGN KEY ("characteristicId") REFERENCES "Characteristics" ("id") ON DELETE RESTRICT,
    CONSTRAINT "FK_MutationTraits_Mutations_mutationId" FOREIGN KEY ("mutationId") REFERENCES "Mutations" ("id") ON DELETE CASCADE,
    CONSTRAINT "FK_MutationTraits_Traits_traitId" FOREIGN KEY ("traitId") REFERENCES "Traits" ("id") ON DELETE CASCADE
);
CREATE TABLE "PowerCharacteristicRequirement" (
    "id" INTEGER NOT NULL CONSTRAINT "PK_PowerCharacteristicRequirement" PRIMARY KEY AUTOINCREMENT,
    "characteristicId" INTEGER NOT NULL,
    "powerId" INTEGER NOT NULL,
    "value" INTEGER NOT NULL,
    CONSTRAINT "FK_PowerCharacteristicRequirement_Characteristics_characteristicId" FOREIGN KEY ("characteristicId") REFERENCES "Characteristics" ("id") ON DELETE CASCADE,
    CONSTRAINT "FK_PowerCharacteristicRequirement_Powers_powerId" FOREIGN KEY ("powerId") REFERENCES "Powers" ("id") ON DELETE CASCADE
);
CREATE TABLE "PowerSkillRequirement" (
    "id" INTEGER NOT NULL CONSTRAINT "PK_PowerSkillRequirement" PRIMARY KEY AUTOINCREMENT,
    "choice" INTEGER NOT NULL,
    "powerId" INTEGER NOT NULL,
    "rank" INTEGER NOT NULL,
    "skillId" INTEGER NOT NULL,
    "speciality" TEXT NULL,
    CONSTRAINT "FK_PowerSkillRequirement_Powers_powerId" FOREIGN KEY ("powerId") REFERENCES "Powers" ("id") ON DELETE CASCADE,
    CONSTRAINT "FK_PowerSkillRequirement_Skills_skillId" FOREIGN KEY ("skillId") REFERENCES "Skills" ("id") ON DELETE CASCADE
);
CREATE TABLE "MutationTalents" (
    "id" INTEGER NOT NULL CONSTRAINT "PK_MutationTalents" PRIMARY KEY AUTOINCREMENT,
    "mutationId" INTEGER NOT NULL,
    "talentId" INTEGER NOT NULL,
    CONSTRAINT "FK_MutationTalents_Mutations_mutationId" FOREIGN KEY ("mutationId") REFERENCES "Mutations" ("id") ON DELETE CASCADE,
    CONSTRAINT "FK_MutationTalents_Talents_talentId" FOREIGN KEY ("talentId") REFERENCES "Talents" ("id") ON DELETE CASCADE
);
CREATE TABLE "PowerTalentRequirement" (
    "id" INTEGER NOT NULL CONSTRAINT "PK_PowerTalentRequirement" PRIMARY KEY AUTOINCREMENT,
    "powerId" INTEGER NOT NULL,
    "talentId" INTEGER NOT NULL,
    CONSTRAINT "FK_PowerTalentRequirement_Powers_powerId" FOREIGN KEY ("powerId") REFERENCES "Powers" ("id") ON DELETE CASCADE,
    CONSTRAINT "FK_PowerTalentRequirement_Talents_talentId" FOREIGN KEY ("talentId") REFERENCES "Talents" ("id") ON DELETE CASCADE
);
CREATE TABLE "TalentCharacteristicRequirement" (
    "id" INTEGER NOT NULL CONSTRAINT "PK_TalentCharacteristicRequirement" PRIMARY KEY AUTOINCREMENT,
    "characteristicId" INTEGER NULL,
    "choice" INTEGER NOT NULL,
    "multiple" INTEGER NULL,
    "talentId" INTEGER NOT NULL,
    "threshold" INTEGER NOT NULL,
    CONSTRAINT "FK_TalentCharacteristicRequirement_Characteristics_characteristicId" FOREIGN KEY ("characteristicId") REFERENCES "Characteristics" ("id") ON DELETE RESTRICT,
    CONSTRAINT "FK_TalentCharacteristicRequirement_Talents_talentId" FOREIGN KEY ("talentId") REFERENCES "Talents" ("id") ON DELETE CASCADE
);
CREATE TABLE "TalentCorruptionRequirement" (
    "id" INTEGER NOT NULL CONSTRAINT "PK_TalentCorruptionRequirement" PRIMARY KEY AUTOINCREMENT,
    "talentId" INTEGER NOT NULL,
    "value" INTEGER NOT NULL,
    CONSTRAINT "FK_TalentCorruptionRequirement_Talents_talentId" FOREIGN KEY ("talentId") REFERENCES "Talents" ("id") ON DELETE CASCADE
);
CREATE TABLE "TalentInsanityRequirement" (
    "id" INTEGER NOT NULL CONSTRAINT "PK_TalentInsanityRequirement" PRIMARY KEY AUTOINCREMENT,
    "talentId" INTEGER NOT NULL,
    "value" INTEGER NOT NULL,
    CONSTRAINT "FK_TalentInsanityRequirement_Talents_talentId" FOREIGN KEY ("talentId") REFERENCES "Talents" ("id") ON DELETE CASCADE
);
CREATE TABLE "TalentMutationRequirement" (
    "id" INTEGER NOT NULL CONSTRAINT "PK_TalentMutationRequirement" PRIMARY KEY AUTOINCREMENT,
    "mutationId" INTEGER NULL,
    "talentId" INTEGER NOT NULL,
    CONSTRAINT "FK_TalentMutationRequirement_Mutations_mutationId" FOREIGN KEY ("mutationId") REFERENCES "Mutations" ("id") ON DELETE RESTRICT,
    CONSTRAINT "FK_TalentMutationRequirement_Talents_talentId" FOREIGN KEY ("talentId") REFERENCES "Talents" ("id") ON DELETE CASCADE
);
CREATE TABLE "TalentPowerRequirement" (
    "id" INTEGER NOT NULL CONSTRAINT "PK_TalentPowerRequirement" PRIMARY KEY AUTOINCREMENT,
    "choice" INTEGER NOT NULL,
    "howMany" INTEGER NOT NULL,
    "powerId" INTEGER NOT NULL,
    "talentId" INTEGER NOT NULL,
    CONSTRAINT "FK_TalentPowerRequirement_Powers_powerId" FOREIGN KEY ("powerId") REFERENCES "Powers" ("id") ON DELETE CASCADE,
    CONSTRAINT "FK_TalentPowerRequirement_Talents_talentId" FOREIGN KEY ("talentId") REFERENCES "Talents" ("id") ON DELETE CASCADE
);
CREATE TABLE "TalentRatingRequirement" (
    "id" INTEGER NOT NULL CONSTRAINT "PK_TalentRatingRequirement" PRIMARY KEY AUTOINCREMENT,
    "rating" INTEGER NOT NULL,
    "ratingType" TEXT NOT NULL,
    "talentId" INTEGER NOT NULL,
    CONSTRAINT "FK_TalentRatingRequirement_Talents_talentId" FOREIGN KEY ("talentId") REFERENCES "Talents" ("id") ON DELETE CASCADE
);
CREATE TABLE "TalentSetMatcher" (
    "id" INTEGER NOT NULL CONSTRAINT "PK_TalentSetMatcher" PRIMARY KEY AUTOINCREMENT,
    "name" TEXT NOT NULL,
    "talentId" INTEGER NOT NULL,
    CONSTRAINT "FK_TalentSetMatcher_Talents_talentId" FOREIGN KEY ("talentId") REFERENCES "Talents" ("id") ON DELETE CASCADE
);
CREATE TABLE "TalentSkillRequirement" (
    "id" INTEGER NOT NULL CONSTRAINT "PK_TalentSkillRequirement" PRIMARY KEY AUTOINCREMENT,
    "choice" INTEGER NOT NULL,
    "howManySkills" INTEGER NOT NULL,
    "rank" INTEGER NOT NULL,
    "skillId" INTEGER NULL,
    "speciality" TEXT NULL,
    "talentId" INTEGER NOT NULL,
    CONSTRAINT "FK_TalentSkillRequirement_Skills_skillId" FOREIGN KEY ("skillId") REFERENCES "Skills" ("id") ON DELETE RESTRICT,
    CONSTRAINT "FK_TalentSkillRequirement_Talents_talentId" FOREIGN KEY ("talentId") REFERENCES "Talents" ("id") ON DELETE CASCADE
);
CREATE TABLE "TalentTalentRequirement" (
    "id" INTEGER NOT NULL CONSTRAINT "PK_TalentTalentRequirement" PRIMARY KEY AUTOINCREMENT,
    "choice" INTEGER NOT NULL,
    "howMany" INTEGER NOT NULL,
    "requirementId" INTEGER NOT NULL,
    "speciality" TEXT NULL,
    "talentId" INTEGER NOT NULL,
    CONSTRAINT "requirementId" FOREIGN KEY ("requirementId") REFERENCES "Talents" ("id") ON DELETE CASCADE,
    CONSTRAINT "talentId" FOREIGN KEY ("talentId") REFERENCES "Talents" ("id") ON DELETE CASCADE
);
CREATE TABLE "TalentTraitRequirement" (
    "id" INTEGER NOT NULL CONSTRAINT "PK_TalentTraitRequirement" PRIMARY KEY AUTOINCREMENT,
    "talentId" INTEGER NOT NULL,
    "traitId" INTEGER NOT NULL,
    CONSTRAINT "FK_TalentTraitRequirement_Talents_talentId" FOREIGN KEY ("talentId") REFERENCES "Talents" ("id") ON DELETE CASCADE,
    CONSTRAINT "FK_TalentTraitRequirement_Traits_traitId" FOREIGN KEY ("traitId") REFERENCES "Traits" ("id") ON DELETE CASCADE
);
CREATE TABLE "CharacterAptitudes" (
    "id" INTEGER NOT NULL CONSTRAINT "PK_CharacterAptitudes" PRIMARY KEY AUTOINCREMENT,
    "aptitudeId" INTEGER NOT NULL,
    "characterId" INTEGER NOT NULL,
    "externalId" INTEGER NULL,
    CONSTRAINT "FK_CharacterAptitudes_Aptitudes_aptitudeId" FOREIGN KEY ("aptitudeId") REFERENCES "Aptitudes" ("id") ON DELETE CASCADE,
    CONSTRAINT "FK_CharacterAptitudes_Characters_characterId" FOREIGN KEY ("characterId") REFERENCES "Characters" ("id") ON DELETE CASCADE
);
CREATE TABLE "CharacterChanges" (
    "id" INTEGER NOT NULL CONSTRAINT "PK_CharacterChanges" PRIMARY KEY AUTOINCREMENT,
    "changeSet" jsonb NOT NULL,
    "changeTimestamp" TEXT NOT NULL,
    "characterId" INTEGER NOT NULL,
    CONSTRAINT "FK_CharacterChanges_Characters_characterId" FOREIGN KEY ("characterId") REFERENCES "Characters" ("id") ON DELETE CASCADE
);
CREATE TABLE "CharacterCharacteristics" (
    "id" INTEGER NOT NULL CONSTRAINT "PK_CharacterCharacteristics" PRIMARY KEY AUTOINCREMENT,
    "characterId" INTEGER NOT NULL,
    "characteristicId" INTEGER NOT NULL,
    "eliteBonus" INTEGER NOT NULL,
    "externalId" INTEGER NULL,
    "howManyUpdates" INTEGER NOT NULL,
    "minimumValue" INTEGER NOT NULL,
    "value" INTEGER NOT NULL,
    CONSTRAINT "FK_CharacterCharacteristics_Characters_characterId" FOREIGN KEY ("characterId") REFERENCES "Characters" ("id") ON DELETE CASCADE,
    CONSTRAINT "FK_CharacterCharacteristics_Characteristics_characteristicId" FOREIGN KEY ("characteristicId") REFERENCES "Characteristics" ("id") ON DELETE CASCADE
);
CREATE TABLE "CharacterDisorders" (
    "id" INTEGER NOT NULL CONSTRAINT "PK_CharacterDisorders" PRIMARY KEY AUTOINCREMENT,
    "characterId" INTEGER NOT NULL,
    "externalId" INTEGER NULL,
    "name" TEXT NOT NULL,
    "severity" INTEGER NOT NULL,
    CONSTRAINT "FK_CharacterDisorders_Characters_characterId" FOREIGN KEY ("characterId") REFERENCES "Characters" ("id") ON DELETE CASCADE
);
CREATE TABLE "CharacterEliteAdvances" (
    "id" INTEGER NOT NULL CONSTRAINT "PK_CharacterEliteAdvances" PRIMARY KEY AUTOINCREMENT,
    "active" INTEGER NOT NULL,
    "characterId" INTEGER NOT NULL,
    "externalId" INTEGER NULL,
    "initialRating" INTEGER NOT NULL,
    "name" TEXT NOT NULL,
    "rating" INTEGER NOT NULL,
    "threshold" INTEGER NULL,
    CONSTRAINT "FK_CharacterEliteAdvances_Characters_characterId" FOREIGN KEY ("characterId") REFERENCES "Characters" ("id") ON DELETE CASCADE
);
CREATE TABLE "CharacterMalignancies" (
    "id" INTEGER NOT NULL CONSTRAINT "PK_CharacterMalignancies" PRIMARY KEY AUTOINCREMENT,
    "characterId" INTEGER NOT NULL,
    "externalId" INTEGER NULL,
    "malignancyId" INTEGER NOT NULL,
    CONSTRAINT "FK_CharacterMalignancies_Characters_characterId" FOREIGN KEY ("characterId") REFERENCES "Characters" ("id") ON DELETE CASCADE,
    CONSTRAINT "FK_CharacterMalignancies_Malignancies_malignancyId" FOREIGN KEY ("malignancyId") REFERENCES "Malignancies" ("id") ON DELETE CASCADE
);
CREATE TABLE "CharacterMutations" (
    "id" INTEGER NOT NULL CONSTRAINT "PK_CharacterMutations" PRIMARY KEY AUTOINCREMENT,
    "characterId" INTEGER NOT NULL,
    "externalId" INTEGER NULL,
    "mutationId" INTEGER NOT NULL,
    CONSTRAINT "FK_CharacterMutations_Characters_characterId" FOREIGN KEY ("characterId") REFERENCES "Characters" ("id") ON DELETE CASCADE,
    CONSTRAINT "FK_CharacterMutations_Mutations_mutationId" FOREIGN KEY ("mutationId") REFERENCES "Mutations" ("id") ON DELETE CASCADE
);
CREATE TABLE "CharacterPowers" (
    "id" INTEGER NOT NULL CONSTRAINT "PK_CharacterPowers" PRIMARY KEY AUTOINCREMENT,
    "characterId" INTEGER NOT NULL,
    "externalId" INTEGER NULL,
    "howMany" INTEGER NOT NULL,
    "minimumHowMany" INTEGER NOT NULL,
    "powerId" INTEGER NOT NULL,
    CONSTRAINT "FK_CharacterPowers_Characters_characterId" FOREIGN KEY ("characterId") REFERENCES "Characters" ("id") ON DELETE CASCADE,
    CONSTRAINT "FK_CharacterPowers_Powers_powerId" FOREIGN KEY ("powerId") REFERENCES "Powers" ("id") ON DELETE CASCADE
);
CREATE TABLE "CharacterSkills" (
    "id" INTEGER NOT NULL CONSTRAINT "PK_CharacterSkills" PRIMARY KEY AUTOINCREMENT,
    "characterId" INTEGER NOT NULL,
    "externalId" INTEGER NULL,
    "minimumRank" INTEGER NOT NULL,
    "rank" INTEGER NOT NULL,
    "skillId" INTEGER NOT NULL,
    "speciality" TEXT NULL,
    CONSTRAINT "FK_CharacterSkills_Characters_characterId" FOREIGN KEY ("characterId") REFERENCES "Characters" ("id") ON DELETE CASCADE,
    CONSTRAINT "FK_CharacterSkills_Skills_skillId" FOREIGN KEY ("skillId") REFERENCES "Skills" ("id") ON DELETE CASCADE
);
CREATE TABLE "CharacterTalents" (
    "id" INTEGER NOT NULL CONSTRAINT "PK_CharacterTalents" PRIMARY KEY AUTOINCREMENT,
    "characterId" INTEGER NOT NULL,
    "externalId" INTEGER NULL,
    "howMany" INTEGER NOT NULL,
    "minimumHowMany" INTEGER NOT NULL,
    "speciality" TEXT NULL,
    "talentId" INTEGER NOT NULL,
    CONSTRAINT "FK_CharacterTalents_Characters_characterId" FOREIGN KEY ("characterId") REFERENCES "Characters" ("id") ON DELETE CASCADE,
    CONSTRAINT "FK_CharacterTalents_Talents_talentId" FOREIGN KEY ("talentId") REFERENCES "Talents" ("id") ON DELETE CASCADE
);
CREATE TABLE "CharacterTraits" (
    "id" INTEGER NOT NULL CONSTRAINT "PK_CharacterTraits" PRIMARY KEY AUTOINCREMENT,
    "characterId" INTEGER NOT NULL,
    "characteristicId" INTEGER NULL,
    "externalId" INTEGER NULL,
    "howMany" INTEGER NULL,
    "traitId" INTEGER NOT NULL,
    CONSTRAINT "FK_CharacterTraits_Characters_characterId" FOREIGN KEY ("characterId") REFERENCES "Characters" ("id") ON DELETE CASCADE,
    CONSTRAINT "FK_CharacterTraits_Characteristics_characteristicId" FOREIGN KEY ("characteristicId") REFERENCES "Characteristics" ("id") ON DELETE RESTRICT,
    CONSTRAINT "FK_CharacterTraits_Traits_traitId" FOREIGN KEY ("traitId") REFERENCES "Traits" ("id") ON DELETE CASCADE
);
CREATE TABLE "CreationSteps" (
    "id" INTEGER NOT NULL CONSTRAINT "PK_CreationSteps" PRIMARY KEY AUTOINCREMENT,
    "bonus" TEXT NULL,
    "characterId" INTEGER NOT NULL,
    "externalId" INTEGER NULL,
    "name" TEXT NOT NULL,
    "type" TEXT NOT NULL,
    CONSTRAINT "FK_CreationSteps_Characters_characterId" FOREIGN KEY ("characterId") REFERENCES "Characters" ("id") ON DELETE CASCADE
);
CREATE TABLE "CharacteristicPlans" (
    "id" INTEGER NOT NULL CONSTRAINT "PK_CharacteristicPlans" PRIMARY KEY AUTOINCREMENT,
    "characterCharacteristicId" INTEGER NOT NULL,
    "comment" TEXT NULL,
    "externalId" INTEGER NULL,
    "priority" INTEGER NOT NULL,
    "updateNumber" INTEGER NOT NULL,
    "xp" INTEGER NOT NULL,
    CONSTRAINT "FK_CharacteristicPlans_CharacterCharacteristics_characterCharacteristicId" FOREIGN KEY ("characterCharacteristicId") REFERENCES "CharacterCharacteristics" ("id") ON DELETE CASCADE
);
CREATE TABLE "PowerPlans" (
    "id" INTEGER NOT NULL CONSTRAINT "PK_PowerPlans" PRIMARY KEY AUTOINCREMENT,
    "characterPowerId" INTEGER NOT NULL,
    "comment" TEXT NULL,
    "externalId" INTEGER NULL,
    "priority" INTEGER NOT NULL,
    "updateNumber" INTEGER NOT NULL,
    "xp" INTEGER NOT NULL,
    CONSTRAINT "FK_PowerPlans_CharacterPowers_characterPowerId" FOREIGN KEY ("characterPowerId") REFERENCES "CharacterPowers" ("id") ON DELETE CASCADE
);
CREATE TABLE "SkillPlans" (
    "id" INTEGER NOT NULL CONSTRAINT "PK_SkillPlans" PRIMARY KEY AUTOINCREMENT,
    "characterSkillId" INTEGER NOT NULL,
    "comment" TEXT NULL,
    "externalId" INTEGER NULL,
    "priority" INTEGER NOT NULL,
    "rank" INTEGER NOT NULL,
    "xp" INTEGER NOT NULL,
    CONSTRAINT "FK_SkillPlans_CharacterSkills_characterSkillId" FOREIGN KEY ("characterSkillId") REFERENCES "CharacterSkills" ("id") ON DELETE CASCADE
);
CREATE TABLE "TalentPlans" (
    "id" INTEGER NOT NULL CONSTRAINT "PK_TalentPlans" PRIMARY KEY AUTOINCREMENT,
    "characterTalentId" INTEGER NOT NULL,
    "comment" TEXT NULL,
    "externalId" INTEGER NULL,
    "priority" INTEGER NOT NULL,
    "updateNumber" INTEGER NOT NULL,
    "xp" INTEGER NOT NULL,
    CONSTRAINT "FK_TalentPlans_CharacterTalents_characterTalentId" FOREIGN KEY ("characterTalentId") REFERENCES "CharacterTalents" ("id") ON DELETE CASCADE
);
CREATE INDEX "IX_CharacterAptitudes_aptitudeId" ON "CharacterAptitudes" ("aptitudeId");
CREATE INDEX "IX_CharacterAptitudes_characterId" ON "CharacterAptitudes" ("characterId");
CREATE INDEX "IX_CharacterChanges_characterId" ON "CharacterChanges" ("characterId");
CREATE INDEX "IX_CharacterCharacteristics_characterId" ON "CharacterCharacteristics" ("characterId");
CREATE INDEX "IX_CharacterCharacteristics_characteristicId" ON "CharacterCharacteristics" ("characteristicId");
CREATE INDEX "IX_CharacterDisorders_characterId" ON "CharacterDisorders" ("characterId");
CREATE INDEX "IX_CharacterEliteAdvances_characterId" ON "CharacterEliteAdvances" ("characterId");
CREATE INDEX "IX_CharacteristicPlans_characterCharacteristicId" ON "CharacteristicPlans" ("characterCharacteristicId");
CREATE INDEX "IX_Characteristics_firstAptitudeId" ON "Characteristics" ("firstAptitudeId");
CREATE INDEX "IX_Characteristics_secondAptitudeId" ON "Characteristics" ("secondAptitudeId");
CREATE INDEX "IX_Characteristics_thirdAptitudeId" ON "Characteristics" ("thirdAptitudeId");
CREATE INDEX "IX_CharacterMalignancies_characterId" ON "CharacterMalignancies" ("characterId");
CREATE INDEX "IX_CharacterMalignancies_malignancyId" ON "CharacterMalignancies" ("malignancyId");
CREATE INDEX "IX_CharacterMutations_characterId" ON "CharacterMutations" ("characterId");
CREATE INDEX "IX_CharacterMutations_mutationId" ON "CharacterMutations" ("mutationId");
CREATE INDEX "IX_CharacterPowers_characterId" ON "CharacterPowers" ("characterId");
CREATE INDEX "IX_CharacterPowers_powerId" ON "CharacterPowers" ("powerId");
CREATE INDEX "IX_Characters_userId" ON "Characters" ("userId");
CREATE INDEX "IX_CharacterSkills_characterId" ON "CharacterSkills" ("characterId");
CREATE INDEX "IX_CharacterSkills_skillId" ON "CharacterSkills" ("skillId");
CREATE INDEX "IX_CharacterTalents_characterId" ON "CharacterTalents" ("characterId");
CREATE INDEX "IX_CharacterTalents_talentId" ON "CharacterTalents" ("talentId");
CREATE INDEX "IX_CharacterTraits_characterId" ON "CharacterTraits" ("characterId");
CREATE INDEX "IX_CharacterTraits_characteristicId" ON "CharacterTraits" ("characteristicId");
CREATE INDEX "IX_CharacterTraits_traitId" ON "CharacterTraits" ("traitId");
CREATE INDEX "IX_CreationSteps_characterId" ON "CreationSteps" ("characterId");
CREATE INDEX "IX_MutationCharacteristics_characteristicId" ON "MutationCharacteristics" ("characteristicId");
CREATE INDEX "IX_MutationCharacteristics_mutationId" ON "MutationCharacteristics" ("mutationId");
CREATE INDEX "IX_MutationEliteAdvances_mutationId" ON "MutationEliteAdvances" ("mutationId");
CREATE INDEX "IX_MutationTalents_mutationId" ON "MutationTalents" ("mutationId");
CREATE INDEX "IX_MutationTalents_talentId" ON "MutationTalents" ("talentId");
CREATE INDEX "IX_MutationTraits_characteristicId" ON "MutationTraits" ("characteristicId");
CREATE INDEX "IX_MutationTraits_mutationId" ON "MutationTraits" ("mutationId");
CREATE INDEX "IX_MutationTraits_traitId" ON "MutationTraits" ("traitId");
CREATE INDEX "IX_PowerCharacteristicRequirement_characteristicId" ON "PowerCharacteristicRequirement" ("characteristicId");
CREATE INDEX "IX_PowerCharacteristicRequirement_powerId" ON "PowerCharacteristicRequirement" ("powerId");
CREATE INDEX "IX_PowerCorruptionRequirement_powerId" ON "PowerCorruptionRequirement" ("powerId");
CREATE INDEX "IX_PowerInsanityRequirement_powerId" ON "PowerInsanityRequirement" ("powerId");
CREATE INDEX "IX_PowerPlans_characterPowerId" ON "PowerPlans" ("characterPowerId");
CREATE INDEX "IX_PowerPowerRequirement_powerId" ON "PowerPowerRequirement" ("powerId");
CREATE INDEX "IX_PowerPowerRequirement_requirementId" ON "PowerPowerRequirement" ("requirementId");
CREATE INDEX "IX_PowerRatingRequirement_powerId" ON "PowerRatingRequirement" ("powerId");
CREATE INDEX "IX_PowerSetMatcher_powerId" ON "PowerSetMatcher" ("powerId");
CREATE INDEX "IX_PowerSkillRequirement_powerId" ON "PowerSkillRequirement" ("powerId");
CREATE INDEX "IX_PowerSkillRequirement_skillId" ON "PowerSkillRequirement" ("skillId");
CREATE INDEX "IX_PowerTalentRequirement_powerId" ON "PowerTalentRequirement" ("powerId");
CREATE INDEX "IX_PowerTalentRequirement_talentId" ON "PowerTalentRequirement" ("talentId");
CREATE INDEX "IX_SkillPlans_characterSkillId" ON "SkillPlans" ("characterSkillId");
CREATE INDEX "IX_Skills_firstAptitudeId" ON "Skills" ("firstAptitudeId");
CREATE INDEX "IX_Skills_secondAptitudeId" ON "Skills" ("secondAptitudeId");
CREATE INDEX "IX_TalentCharacteristicRequirement_characteristicId" ON "TalentCharacteristicRequirement" ("characteristicId");
CREATE INDEX "IX_TalentCharacteristicRequirement_talentId" ON "TalentCharacteristicRequirement" ("talentId");
CREATE INDEX "IX_TalentCorruptionRequirement_talentId" ON "TalentCorruptionRequirement" ("talentId");
CREATE INDEX "IX_TalentInsanityRequirement_talentId" ON "TalentInsanityRequirement" ("talentId");
CREATE INDEX "IX_TalentMutationRequirement_mutationId" ON "TalentMutationRequirement" ("mutationId");
CREATE INDEX "IX_TalentMutationRequirement_talentId" ON "TalentMutationRequirement" ("talentId");
CREATE INDEX "IX_TalentPlans_characterTalentId" ON "TalentPlans" ("characterTalentId");
CREATE INDEX "IX_TalentPowerRequirement_powerId" ON "TalentPowerRequirement" ("powerId");
CREATE INDEX "IX_TalentPowerRequirement_talentId" ON "TalentPowerRequirement" ("talentId");
CREATE INDEX "IX_TalentRatingRequirement_talentId" ON "TalentRatingRequirement" ("talentId");
CREATE INDEX "IX_Talents_firstAptitudeId" ON "Talents" ("firstAptitudeId");
CREATE INDEX "IX_Talents_secondAptitudeId" ON "Talents" ("secondAptitudeId");
CREATE INDEX "IX_TalentSetMatcher_talentId" ON "TalentSetMatcher" ("talentId");
CREATE INDEX "IX_TalentSkillRequirement_skillId" ON "TalentSkillRequirement" ("skillId");
CREATE INDEX "IX_TalentSkillRequirement_talentId" ON "TalentSkillRequirement" ("talentId");
CREATE INDEX "IX_TalentTalentRequirement_requirementId" ON "TalentTalentRequirement" ("requirementId");
CREATE INDEX "IX_TalentTalentRequirement_talentId" ON "TalentTalentRequirement" ("talentId");
CREATE INDEX "IX_TalentTraitRequirement_talentId" ON "TalentTraitRequirement" ("talentId");
CREATE INDEX "IX_TalentTraitRequirement_traitId" ON "TalentTraitRequirement" ("traitId");
CREATE TABLE "__EFMigrationsHistory" (
    "MigrationId" TEXT NOT NULL CONSTRAINT "PK___EFMigrationsHistory" PRIMARY KEY,
    "ProductVersion" TEXT NOT NULL
);

-- The migration already contained in this schema, so that Migrate() finds nothing to apply.
INSERT INTO "__EFMigrationsHistory" ("MigrationId", "ProductVersion") VALUES ('20230319195753_DH8EliteAdvances', '6.0.10');
