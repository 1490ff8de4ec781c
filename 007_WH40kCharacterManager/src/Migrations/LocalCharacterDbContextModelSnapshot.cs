/*
 * Describes the whole relational model of LocalCharacterDbContext to EF Core migrations, in three
 * passes over the same entity types. The first pass gives each entity its columns, key, indexes
 * and table. The second declares every foreign-key relationship from the dependent side. The third
 * lists the collection and one-to-one navigations held by each principal. When a new migration is
 * added, the tooling compares the context's current model with this description and emits only the
 * differences, so the passes must stay consistent with the entity classes and with each other.
 * Entity types are named by string rather than by CLR type, and each later Entity call for a type
 * adds to what earlier calls configured.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using WH40kCharacterManager.io.database;

#nullable disable
namespace WH40kCharacterManager.Migrations
{
    [DbContext(typeof(LocalCharacterDbContext))]
    partial class LocalCharacterDbContextModelSnapshot : ModelSnapshot
    {
        protected override void BuildModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            // Stores the EF Core product version as a model annotation. HasAnnotation returns the
            // builder for chaining; the result is discarded with _ because only the change to
            // modelBuilder matters.
            _ = modelBuilder.HasAnnotation("ProductVersion", "6.0.10");

            // Aptitudes is a lookup table of named aptitudes. Characteristics, skills, talents and
            // character aptitude links all point into it. isCharacteristicBased is a bool held in
            // an INTEGER column, as is every bool in this model, so it stores 0 or 1.
            modelBuilder.Entity("CharacterData.data.entities.AptitudeEntity", b =>
                {
                    // Every entity in this model has a long id primary key marked
                    // ValueGeneratedOnAdd. A new entity added with id left at its default of 0
                    // gets a key from the database on insert, and EF writes that value back into
                    // the entity after SaveChanges. An entity added with a nonzero id is inserted
                    // with that id as given.
                    b.Property<long>("id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");
                    b.Property<bool>("isCharacteristicBased")
                        .HasColumnType("INTEGER");
                    // IsRequired makes the column NOT NULL. String properties without it, such as
                    // notes, comment or speciality further down, map to nullable TEXT columns that
                    // accept null.
                    b.Property<string>("name")
                        .IsRequired()
                        .HasColumnType("TEXT");
                    // HasKey and ToTable set the primary key and table name that the next
                    // migration compares against. Changing either here without matching the entity
                    // configuration makes the next migration try to alter the schema.
                    b.HasKey("id");
                    b.ToTable("Aptitudes");
                });

            // CharacterChanges keeps one row per recorded change, keyed to a character by
            // characterId. The second pass makes characterId a required, cascading key, so a
            // character's change rows are deleted with the character.
            modelBuilder.Entity("CharacterData.data.entities.change.CharacterChangeEntity", b =>
                {
                    b.Property<long>("id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");
                    // changeSet is a required string given the column type name jsonb instead of
                    // TEXT. The migration writes that type name into the table definition exactly
                    // as it stands here.
                    b.Property<string>("changeSet")
                        .IsRequired()
                        .HasColumnType("jsonb");
                    // The DateTime is held in a TEXT column, so the provider converts it to a
                    // string on every write and parses it back on every read.
                    b.Property<DateTime>("changeTimestamp")
                        .HasColumnType("TEXT");
                    b.Property<long>("characterId")
                        .HasColumnType("INTEGER");
                    b.HasKey("id");
                    // A non-unique index on the foreign key. A character can have any number of
                    // change rows, and lookups by character can use the index. Every foreign-key
                    // column in the first pass gets an index like this; only the two set-matcher
                    // tables make theirs unique.
                    b.HasIndex("characterId");
                    b.ToTable("CharacterChanges");
                });

            // CharacterAptitudes links a character to an aptitude through two required, cascading
            // keys, so deleting either the character or the aptitude removes the link row. Both
            // indexes are non-unique, so the same characterId and aptitudeId pair can be stored
            // more than once.
            modelBuilder.Entity("CharacterData.data.entities.CharacterAptitudeEntity", b =>
                {
                    b.Property<long>("id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");
                    b.Property<long>("aptitudeId")
                        .HasColumnType("INTEGER");
                    b.Property<long>("characterId")
                        .HasColumnType("INTEGER");
                    // externalId is a nullable long with no index and no relationship. The
                    // database stores whatever value is set, including null, without checking it
                    // against any table. The same column recurs on the character and on many
                    // tables below it.
                    b.Property<long?>("externalId")
                        .HasColumnType("INTEGER");
                    b.HasKey("id");
                    b.HasIndex("aptitudeId");
                    b.HasIndex("characterId");
                    b.ToTable("CharacterAptitudes");
                });

            // CharacterCharacteristics holds one characteristic's figures for one character.
            // value, minimumValue, eliteBonus and howManyUpdates are non-nullable ints, so their
            // columns are NOT NULL, and a new entity that leaves them unset saves them as 0.
            // CharacteristicPlans rows hang from this table rather than from the character
            // directly.
            modelBuilder.Entity("CharacterData.data.entities.CharacterCharacteristicEntity", b =>
                {
                    b.Property<long>("id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");
                    b.Property<long>("characterId")
                        .HasColumnType("INTEGER");
                    // characteristicId is a required key into Characteristics, so each row names
                    // exactly one characteristic. No unique index covers characterId together with
                    // characteristicId, so the schema lets a character hold two rows for the same
                    // characteristic.
                    b.Property<long>("characteristicId")
                        .HasColumnType("INTEGER");
                    b.Property<int>("eliteBonus")
                        .HasColumnType("INTEGER");
                    b.Property<long?>("externalId")
                        .HasColumnType("INTEGER");
                    b.Property<int>("howManyUpdates")
                        .HasColumnType("INTEGER");
                    b.Property<int>("minimumValue")
                        .HasColumnType("INTEGER");
                    b.Property<int>("value")
                        .HasColumnType("INTEGER");
                    b.HasKey("id");
                    b.HasIndex("characterId");
                    b.HasIndex("characteristicId");
                    b.ToTable("CharacterCharacteristics");
                });

            // Disorders are stored as a name and a severity on the character's own row. No lookup
            // table stands behind them, unlike aptitudes, skills or malignancies, so two
            // characters with the same disorder each carry their own copy of the name.
            modelBuilder.Entity("CharacterData.data.entities.CharacterDisorderEntity", b =>
                {
                    b.Property<long>("id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");
                    b.Property<long>("characterId")
                        .HasColumnType("INTEGER");
                    b.Property<long?>("externalId")
                        .HasColumnType("INTEGER");
                    b.Property<string>("name")
                        .IsRequired()
                        .HasColumnType("TEXT");
                    // severity is a required int column. A new disorder that leaves it unset saves
                    // it as 0.
                    b.Property<int>("severity")
                        .HasColumnType("INTEGER");
                    b.HasKey("id");
                    b.HasIndex("characterId");
                    b.ToTable("CharacterDisorders");
                });

            // Characters is the hub of the per-character tables. Twelve collections listed in the
            // third pass hang off it, each through a required, cascading characterId. Deleting a
            // character deletes all of those rows, and through them the plan rows that hang from
            // its characteristics, skills, powers and talents.
            modelBuilder.Entity("CharacterData.data.entities.CharacterEntity", b =>
                {
                    b.Property<long>("id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");
                    b.Property<bool>("active")
                        .HasColumnType("INTEGER");
                    // backupXp is the only nullable counter among the character's own int columns,
                    // so null and 0 are stored as different values. wounds, fate, corruption,
                    // insanity and the xp columns are NOT NULL and default to 0 on a new entity.
                    b.Property<int?>("backupXp")
                        .HasColumnType("INTEGER");
                    b.Property<int>("corruption")
                        .HasColumnType("INTEGER");
                    // creationType and talentSet are required strings. Saving a character with
                    // either left null is rejected by the column's NOT NULL constraint.
                    b.Property<string>("creationType")
                        .IsRequired()
                        .HasColumnType("TEXT");
                    b.Property<long?>("externalId")
                        .HasColumnType("INTEGER");
                    b.Property<int>("fate")
                        .HasColumnType("INTEGER");
                    b.Property<int>("insanity")
                        .HasColumnType("INTEGER");
                    b.Property<string>("name")
                        .IsRequired()
                        .HasColumnType("TEXT");
                    // notes has no IsRequired, so the column is nullable and a character can be
                    // saved without notes.
                    b.Property<string>("notes")
                        .HasColumnType("TEXT");
                    b.Property<string>("talentSet")
                        .IsRequired()
                        .HasColumnType("TEXT");
                    // userId is a nullable key into User. A character can be stored with no owner,
                    // and the second pass sets no cascade on this relationship.
                    b.Property<long?>("userId")
                        .HasColumnType("INTEGER");
                    b.Property<int>("wounds")
                        .HasColumnType("INTEGER");
                    b.Property<int>("xpSpent")
                        .HasColumnType("INTEGER");
                    b.Property<int>("xpThresholds")
                        .HasColumnType("INTEGER");
                    b.Property<int>("xpToSpend")
                        .HasColumnType("INTEGER");
                    // The only index on Characters besides the primary key is on userId. Listing a
                    // user's characters can use that index; a lookup by name cannot.
                    b.HasKey("id");
                    b.HasIndex("userId");
                    b.ToTable("Characters");
                });

            // Characteristics is a lookup table. Each characteristic points at up to three
            // aptitudes through nullable keys. All three keys target the same Aptitudes table, so
            // the second pass gives each one its own named navigation (FirstAptitude,
            // SecondAptitude, ThirdAptitude) to tell the relationships apart.
            modelBuilder.Entity("CharacterData.data.entities.CharacteristicEntity", b =>
                {
                    b.Property<long>("id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");
                    b.Property<long?>("firstAptitudeId")
                        .HasColumnType("INTEGER");
                    b.Property<string>("name")
                        .IsRequired()
                        .HasColumnType("TEXT");
                    b.Property<long?>("secondAptitudeId")
                        .HasColumnType("INTEGER");
                    b.Property<long?>("thirdAptitudeId")
                        .HasColumnType("INTEGER");
                    b.HasKey("id");
                    // There is one index per aptitude key, not one composite index. This lets a
                    // search on any single slot use an index.
                    b.HasIndex("firstAptitudeId");
                    b.HasIndex("secondAptitudeId");
                    b.HasIndex("thirdAptitudeId");
                    b.ToTable("Characteristics");
                });

            // CharacterMalignancies links a character to a malignancy. Both keys are required and
            // cascade, so the row disappears when either side is deleted.
            modelBuilder.Entity("CharacterData.data.entities.CharacterMalignancyEntity", b =>
                {
                    b.Property<long>("id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");
                    b.Property<long>("characterId")
                        .HasColumnType("INTEGER");
                    b.Property<long?>("externalId")
                        .HasColumnType("INTEGER");
                    b.Property<long>("malignancyId")
                        .HasColumnType("INTEGER");
                    b.HasKey("id");
                    b.HasIndex("characterId");
                    b.HasIndex("malignancyId");
                    b.ToTable("CharacterMalignancies");
                });

            // CharacterSkills records a character's rank in a skill. rank and minimumRank are
            // required ints, while speciality is nullable TEXT. No index covers skillId together
            // with speciality, so the schema does not make a skill plus speciality unique per
            // character.
            modelBuilder.Entity("CharacterData.data.entities.CharacterSkillEntity", b =>
                {
                    b.Property<long>("id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");
                    b.Property<long>("characterId")
                        .HasColumnType("INTEGER");
                    b.Property<long?>("externalId")
                        .HasColumnType("INTEGER");
                    b.Property<int>("minimumRank")
                        .HasColumnType("INTEGER");
                    b.Property<int>("rank")
                        .HasColumnType("INTEGER");
                    b.Property<long>("skillId")
                        .HasColumnType("INTEGER");
                    b.Property<string>("speciality")
                        .HasColumnType("TEXT");
                    // SkillPlans rows reference this id through characterSkillId. Deleting a
                    // character skill therefore also deletes its plans.
                    b.HasKey("id");
                    b.HasIndex("characterId");
                    b.HasIndex("skillId");
                    b.ToTable("CharacterSkills");
                });

            // CharacterTraits links a character to a trait, with an optional characteristic and an
            // optional count. characteristicId and howMany are both nullable. A trait row can
            // exist without naming any characteristic, and its count can be null rather than 0.
            modelBuilder.Entity("CharacterData.data.entities.CharacterTraitEntity", b =>
                {
                    b.Property<long>("id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");
                    b.Property<long>("characterId")
                        .HasColumnType("INTEGER");
                    b.Property<long?>("characteristicId")
                        .HasColumnType("INTEGER");
                    b.Property<long?>("externalId")
                        .HasColumnType("INTEGER");
                    b.Property<int?>("howMany")
                        .HasColumnType("INTEGER");
                    b.Property<long>("traitId")
                        .HasColumnType("INTEGER");
                    b.HasKey("id");
                    b.HasIndex("characterId");
                    // characteristicId is indexed even though it is nullable. Rows with null in
                    // that column are simply not tied to any characteristic.
                    b.HasIndex("characteristicId");
                    b.HasIndex("traitId");
                    b.ToTable("CharacterTraits");
                });

            // CreationSteps holds the steps recorded while a character was built. Each step has a
            // required name and type and an optional bonus, all as text.
            modelBuilder.Entity("CharacterData.data.entities.CreationStepEntity", b =>
                {
                    b.Property<long>("id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");
                    b.Property<string>("bonus")
                        .HasColumnType("TEXT");
                    b.Property<long>("characterId")
                        .HasColumnType("INTEGER");
                    b.Property<long?>("externalId")
                        .HasColumnType("INTEGER");
                    b.Property<string>("name")
                        .IsRequired()
                        .HasColumnType("TEXT");
                    b.Property<string>("type")
                        .IsRequired()
                        .HasColumnType("TEXT");
                    b.HasKey("id");
                    b.HasIndex("characterId");
                    b.ToTable("CreationSteps");
                });

            // EliteAdvanceEntity maps to the table CharacterEliteAdvances, whose name does not
            // follow the type name. Raw SQL must use the table name. Each row belongs to one
            // character through a required, cascading key.
            modelBuilder.Entity("CharacterData.data.entities.EliteAdvanceEntity", b =>
                {
                    b.Property<long>("id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");
                    b.Property<bool>("active")
                        .HasColumnType("INTEGER");
                    b.Property<long>("characterId")
                        .HasColumnType("INTEGER");
                    b.Property<long?>("externalId")
                        .HasColumnType("INTEGER");
                    // rating and initialRating are separate required ints, so a row keeps both its
                    // starting value and its current one. threshold is nullable and can be left
                    // unset.
                    b.Property<int>("initialRating")
                        .HasColumnType("INTEGER");
                    b.Property<string>("name")
                        .IsRequired()
                        .HasColumnType("TEXT");
                    b.Property<int>("rating")
                        .HasColumnType("INTEGER");
                    b.Property<int?>("threshold")
                        .HasColumnType("INTEGER");
                    b.HasKey("id");
                    b.HasIndex("characterId");
                    b.ToTable("CharacterEliteAdvances");
                });

            // Malignancies is a lookup table of named, described entries. randomMinimum and
            // randomMaximum are two independent int columns; the schema does not require the
            // minimum to be at or below the maximum.
            modelBuilder.Entity("CharacterData.data.entities.MalignancyEntity", b =>
                {
                    b.Property<long>("id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");
                    b.Property<string>("description")
                        .IsRequired()
                        .HasColumnType("TEXT");
                    b.Property<string>("name")
                        .IsRequired()
                        .HasColumnType("TEXT");
                    b.Property<int>("randomMaximum")
                        .HasColumnType("INTEGER");
                    b.Property<int>("randomMinimum")
                        .HasColumnType("INTEGER");
                    b.HasKey("id");
                    b.ToTable("Malignancies");
                });

            // CharacterMutations links a character to a mutation. Both keys cascade, so deleting a
            // mutation from the lookup table removes it from every character that had it.
            modelBuilder.Entity("CharacterData.data.entities.mutation.CharacterMutationEntity", b =>
                {
                    b.Property<long>("id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");
                    b.Property<long>("characterId")
                        .HasColumnType("INTEGER");
                    b.Property<long?>("externalId")
                        .HasColumnType("INTEGER");
                    b.Property<long>("mutationId")
                        .HasColumnType("INTEGER");
                    b.HasKey("id");
                    b.HasIndex("characterId");
                    b.HasIndex("mutationId");
                    b.ToTable("CharacterMutations");
                });

            // MutationCharacteristics gives a mutation an int value per characteristic. Both keys
            // are required and cascade, so deleting either the mutation or the characteristic
            // removes the row.
            modelBuilder.Entity("CharacterData.data.entities.mutation.MutationCharacteristicEntity", b =>
                {
                    b.Property<long>("id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");
                    b.Property<long>("characteristicId")
                        .HasColumnType("INTEGER");
                    b.Property<long>("mutationId")
                        .HasColumnType("INTEGER");
                    b.Property<int>("value")
                        .HasColumnType("INTEGER");
                    b.HasKey("id");
                    b.HasIndex("characteristicId");
                    b.HasIndex("mutationId");
                    b.ToTable("MutationCharacteristics");
                });

            // MutationEliteAdvances names an elite advance as text. There is no key from this
            // table to CharacterEliteAdvances, whose rows belong to single characters; the link is
            // only by the name string.
            modelBuilder.Entity("CharacterData.data.entities.mutation.MutationEliteAdvanceEntity", b =>
                {
                    b.Property<long>("id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");
                    b.Property<long>("mutationId")
                        .HasColumnType("INTEGER");
                    b.Property<string>("name")
                        .IsRequired()
                        .HasColumnType("TEXT");
                    b.HasKey("id");
                    b.HasIndex("mutationId");
                    b.ToTable("MutationEliteAdvances");
                });

            // Mutations is a lookup table. set is a required string. woundsBonus is nullable, so a
            // mutation with no wounds effect can store null instead of 0. The random range columns
            // follow the same unchecked minimum and maximum pattern as Malignancies.
            modelBuilder.Entity("CharacterData.data.entities.mutation.MutationEntity", b =>
                {
                    b.Property<long>("id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");
                    b.Property<string>("description")
                        .IsRequired()
                        .HasColumnType("TEXT");
                    b.Property<string>("name")
                        .IsRequired()
                        .HasColumnType("TEXT");
                    b.Property<int>("randomMaximum")
                        .HasColumnType("INTEGER");
                    b.Property<int>("randomMinimum")
                        .HasColumnType("INTEGER");
                    b.Property<string>("set")
                        .IsRequired()
                        .HasColumnType("TEXT");
                    b.Property<int?>("woundsBonus")
                        .HasColumnType("INTEGER");
                    b.HasKey("id");
                    b.ToTable("Mutations");
                });

            // MutationTalents attaches talents to a mutation. It cascades from both the mutation
            // and the talent.
            modelBuilder.Entity("CharacterData.data.entities.mutation.MutationTalentEntity", b =>
                {
                    b.Property<long>("id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");
                    b.Property<long>("mutationId")
                        .HasColumnType("INTEGER");
                    b.Property<long>("talentId")
                        .HasColumnType("INTEGER");
                    b.HasKey("id");
                    b.HasIndex("mutationId");
                    b.HasIndex("talentId");
                    b.ToTable("MutationTalents");
                });

            // MutationTraits has the same shape as CharacterTraits, with mutationId in place of
            // characterId. characteristicId and howMany are nullable, and only the mutation and
            // trait keys cascade.
            modelBuilder.Entity("CharacterData.data.entities.mutation.MutationTraitEntity", b =>
                {
                    b.Property<long>("id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");
                    b.Property<long?>("characteristicId")
                        .HasColumnType("INTEGER");
                    b.Property<int?>("howMany")
                        .HasColumnType("INTEGER");
                    b.Property<long>("mutationId")
                        .HasColumnType("INTEGER");
                    b.Property<long>("traitId")
                        .HasColumnType("INTEGER");
                    b.HasKey("id");
                    b.HasIndex("characteristicId");
                    b.HasIndex("mutationId");
                    b.HasIndex("traitId");
                    b.ToTable("MutationTraits");
                });

            // CharacteristicPlans hang from a character's characteristic row, not from the
            // character itself. Deleting a character therefore cascades twice. For example,
            // deleting character 5 removes its CharacterCharacteristics rows, and removing each of
            // those rows removes the plans whose characterCharacteristicId points at it.
            modelBuilder.Entity("CharacterData.data.entities.plan.CharacteristicPlanEntity", b =>
                {
                    b.Property<long>("id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");
                    b.Property<long>("characterCharacteristicId")
                        .HasColumnType("INTEGER");
                    b.Property<string>("comment")
                        .HasColumnType("TEXT");
                    b.Property<long?>("externalId")
                        .HasColumnType("INTEGER");
                    // priority, updateNumber and xp are required ints. A new plan that leaves them
                    // unset saves 0 in each. comment is the only nullable column besides
                    // externalId.
                    b.Property<int>("priority")
                        .HasColumnType("INTEGER");
                    b.Property<int>("updateNumber")
                        .HasColumnType("INTEGER");
                    b.Property<int>("xp")
                        .HasColumnType("INTEGER");
                    b.HasKey("id");
                    b.HasIndex("characterCharacteristicId");
                    b.ToTable("CharacteristicPlans");
                });

            // PowerPlans follow the same pattern through CharacterPowers. A plan is removed when
            // its character power row is removed, including when the whole character is deleted.
            modelBuilder.Entity("CharacterData.data.entities.plan.PowerPlanEntity", b =>
                {
                    b.Property<long>("id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");
                    b.Property<long>("characterPowerId")
                        .HasColumnType("INTEGER");
                    b.Property<string>("comment")
                        .HasColumnType("TEXT");
                    b.Property<long?>("externalId")
                        .HasColumnType("INTEGER");
                    b.Property<int>("priority")
                        .HasColumnType("INTEGER");
                    b.Property<int>("updateNumber")
                        .HasColumnType("INTEGER");
                    b.Property<int>("xp")
                        .HasColumnType("INTEGER");
                    b.HasKey("id");
                    b.HasIndex("characterPowerId");
                    b.ToTable("PowerPlans");
                });

            // SkillPlans match the other plan tables, except that they hold a rank column where
            // the others hold updateNumber. They are keyed to CharacterSkills through
            // characterSkillId.
            modelBuilder.Entity("CharacterData.data.entities.plan.SkillPlanEntity", b =>
                {
                    b.Property<long>("id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");
                    b.Property<long>("characterSkillId")
                        .HasColumnType("INTEGER");
                    b.Property<string>("comment")
                        .HasColumnType("TEXT");
                    b.Property<long?>("externalId")
                        .HasColumnType("INTEGER");
                    b.Property<int>("priority")
                        .HasColumnType("INTEGER");
                    b.Property<int>("rank")
                        .HasColumnType("INTEGER");
                    b.Property<int>("xp")
                        .HasColumnType("INTEGER");
                    b.HasKey("id");
                    b.HasIndex("characterSkillId");
                    b.ToTable("SkillPlans");
                });

            // TalentPlans have the same columns as CharacteristicPlans and are keyed to
            // CharacterTalents through characterTalentId.
            modelBuilder.Entity("CharacterData.data.entities.plan.TalentPlanEntity", b =>
                {
                    b.Property<long>("id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");
                    b.Property<long>("characterTalentId")
                        .HasColumnType("INTEGER");
                    b.Property<string>("comment")
                        .HasColumnType("TEXT");
                    b.Property<long?>("externalId")
                        .HasColumnType("INTEGER");
                    b.Property<int>("priority")
                        .HasColumnType("INTEGER");
                    b.Property<int>("updateNumber")
                        .HasColumnType("INTEGER");
                    b.Property<int>("xp")
                        .HasColumnType("INTEGER");
                    b.HasKey("id");
                    b.HasIndex("characterTalentId");
                    b.ToTable("TalentPlans");
                });

            // CharacterPowers records that a character holds a power, with howMany and
            // minimumHowMany as required ints. CharacterTalents uses the same pair of columns.
            modelBuilder.Entity("CharacterData.data.entities.power.CharacterPowerEntity", b =>
                {
                    b.Property<long>("id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");
                    b.Property<long>("characterId")
                        .HasColumnType("INTEGER");
                    b.Property<long?>("externalId")
                        .HasColumnType("INTEGER");
                    b.Property<int>("howMany")
                        .HasColumnType("INTEGER");
                    b.Property<int>("minimumHowMany")
                        .HasColumnType("INTEGER");
                    b.Property<long>("powerId")
                        .HasColumnType("INTEGER");
                    b.HasKey("id");
                    b.HasIndex("characterId");
                    b.HasIndex("powerId");
                    b.ToTable("CharacterPowers");
                });

            // PowerCharacteristicRequirement ties a power to a characteristic and an int value.
            // The table name is singular, like the other requirement tables. Both keys cascade.
            modelBuilder.Entity("CharacterData.data.entities.power.PowerCharacteristicRequirementEntity", b =>
                {
                    b.Property<long>("id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");
                    b.Property<long>("characteristicId")
                        .HasColumnType("INTEGER");
                    b.Property<long>("powerId")
                        .HasColumnType("INTEGER");
                    b.Property<int>("value")
                        .HasColumnType("INTEGER");
                    b.HasKey("id");
                    b.HasIndex("characteristicId");
                    b.HasIndex("powerId");
                    b.ToTable("PowerCharacteristicRequirement");
                });

            // This table holds only a power key and an int value. A power can have any number of
            // these rows, since powerId is not unique.
            modelBuilder.Entity("CharacterData.data.entities.power.PowerCorruptionRequirementEntity", b =>
                {
                    b.Property<long>("id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");
                    b.Property<long>("powerId")
                        .HasColumnType("INTEGER");
                    b.Property<int>("value")
                        .HasColumnType("INTEGER");
                    b.HasKey("id");
                    b.HasIndex("powerId");
                    b.ToTable("PowerCorruptionRequirement");
                });

            // Powers is the lookup table that the power requirement tables, CharacterPowers and
            // PowerSetMatcher all point into. briefDescription, fullDescription, discipline and
            // name are required text, while isMultiple and xp are required.
            modelBuilder.Entity("CharacterData.data.entities.power.PowerEntity", b =>
                {
                    b.Property<long>("id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");
                    b.Property<string>("briefDescription")
                        .IsRequired()
                        .HasColumnType("TEXT");
                    b.Property<string>("discipline")
                        .IsRequired()
                        .HasColumnType("TEXT");
                    b.Property<string>("fullDescription")
                        .IsRequired()
                        .HasColumnType("TEXT");
                    b.Property<bool>("isMultiple")
                        .HasColumnType("INTEGER");
                    b.Property<string>("name")
                        .IsRequired()
                        .HasColumnType("TEXT");
                    b.Property<int>("xp")
                        .HasColumnType("INTEGER");
                    b.HasKey("id");
                    b.ToTable("Powers");
                });

            // This table holds an insanity value per power and has the same shape as the
            // corruption requirement table above.
            modelBuilder.Entity("CharacterData.data.entities.power.PowerInsanityRequirementEntity", b =>
                {
                    b.Property<long>("id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");
                    b.Property<long>("powerId")
                        .HasColumnType("INTEGER");
                    b.Property<int>("value")
                        .HasColumnType("INTEGER");
                    b.HasKey("id");
                    b.HasIndex("powerId");
                    b.ToTable("PowerInsanityRequirement");
                });

            // PowerPowerRequirement holds two keys into Powers: powerId and requirementId. choice
            // is a required int on each row. The second pass explains how the pair is read from
            // each end.
            modelBuilder.Entity("CharacterData.data.entities.power.PowerPowerRequirementEntity", b =>
                {
                    b.Property<long>("id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");
                    b.Property<int>("choice")
                        .HasColumnType("INTEGER");
                    b.Property<long>("powerId")
                        .HasColumnType("INTEGER");
                    b.Property<long>("requirementId")
                        .HasColumnType("INTEGER");
                    b.HasKey("id");
                    b.HasIndex("powerId");
                    b.HasIndex("requirementId");
                    b.ToTable("PowerPowerRequirement");
                });

            // ratingType is a required string paired with an int rating. The type is stored as
            // free text rather than as a key into another table.
            modelBuilder.Entity("CharacterData.data.entities.power.PowerRatingRequirementEntity", b =>
                {
                    b.Property<long>("id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");
                    b.Property<long>("powerId")
                        .HasColumnType("INTEGER");
                    b.Property<int>("rating")
                        .HasColumnType("INTEGER");
                    b.Property<string>("ratingType")
                        .IsRequired()
                        .HasColumnType("TEXT");
                    b.HasKey("id");
                    b.HasIndex("powerId");
                    b.ToTable("PowerRatingRequirement");
                });

            // A power's skill requirement names a skill, a rank and an optional speciality.
            // skillId is required here, while the matching column in TalentSkillRequirement is
            // nullable.
            modelBuilder.Entity("CharacterData.data.entities.power.PowerSkillRequirementEntity", b =>
                {
                    b.Property<long>("id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");
                    b.Property<long>("powerId")
                        .HasColumnType("INTEGER");
                    b.Property<int>("rank")
                        .HasColumnType("INTEGER");
                    b.Property<long>("skillId")
                        .HasColumnType("INTEGER");
                    b.Property<string>("speciality")
                        .HasColumnType("TEXT");
                    b.HasKey("id");
                    b.HasIndex("powerId");
                    b.HasIndex("skillId");
                    b.ToTable("PowerSkillRequirement");
                });

            // This table links a power to a required talent. Both keys cascade.
            modelBuilder.Entity("CharacterData.data.entities.power.PowerTalentRequirementEntity", b =>
                {
                    b.Property<long>("id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");
                    b.Property<long>("powerId")
                        .HasColumnType("INTEGER");
                    b.Property<long>("talentId")
                        .HasColumnType("INTEGER");
                    b.HasKey("id");
                    b.HasIndex("powerId");
                    b.HasIndex("talentId");
                    b.ToTable("PowerTalentRequirement");
                });

			// PowerSetMatcher attaches a required name to a power. Its powerId index is unique,
			// which makes this the dependent side of a one-to-one relationship with Powers.
			modelBuilder.Entity("CharacterData.data.entities.PowerSetMatcherEntity", b =>
                {
					b.Property<long>("id")
						.ValueGeneratedOnAdd()
						.HasColumnType("INTEGER");
					b.Property<string>("name")
						.IsRequired()
						.HasColumnType("TEXT");
					b.Property<long>("powerId")
						.HasColumnType("INTEGER");
					b.HasKey("id");
					// The unique index stops a second matcher row from being stored for the same
					// power. Inserting a second row with a powerId that already exists fails at
					// the database.
					b.HasIndex("powerId").IsUnique();
					b.ToTable("PowerSetMatcher");
				});

            // Skills is a lookup table whose two aptitude keys are non-nullable longs. Every skill
            // must name two aptitudes, unlike characteristics and talents, whose aptitude keys are
            // optional.
            modelBuilder.Entity("CharacterData.data.entities.SkillEntity", b =>
                {
                    b.Property<long>("id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");
                    b.Property<long>("firstAptitudeId")
                        .HasColumnType("INTEGER");
                    b.Property<bool>("isSpecialist")
                        .HasColumnType("INTEGER");
                    b.Property<string>("name")
                        .IsRequired()
                        .HasColumnType("TEXT");
                    b.Property<long>("secondAptitudeId")
                        .HasColumnType("INTEGER");
                    b.HasKey("id");
                    b.HasIndex("firstAptitudeId");
                    b.HasIndex("secondAptitudeId");
                    b.ToTable("Skills");
                });

            // CharacterTalents records how many times a character holds a talent, with an optional
            // speciality. It has the same counting columns as CharacterPowers.
            modelBuilder.Entity("CharacterData.data.entities.talent.CharacterTalentEntity", b =>
                {
                    b.Property<long>("id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");
                    b.Property<long>("characterId")
                        .HasColumnType("INTEGER");
                    b.Property<long?>("externalId")
                        .HasColumnType("INTEGER");
                    b.Property<int>("howMany")
                        .HasColumnType("INTEGER");
                    b.Property<int>("minimumHowMany")
                        .HasColumnType("INTEGER");
                    b.Property<string>("speciality")
                        .HasColumnType("TEXT");
                    b.Property<long>("talentId")
                        .HasColumnType("INTEGER");
                    b.HasKey("id");
                    b.HasIndex("characterId");
                    b.HasIndex("talentId");
                    b.ToTable("CharacterTalents");
                });

            // TalentCharacteristicRequirement has a nullable characteristicId and a nullable
            // multiple, alongside required choice and threshold ints. A requirement row can
            // therefore exist with no characteristic named.
            modelBuilder.Entity("CharacterData.data.entities.talent.TalentCharacteristicRequirementEntity", b =>
                {
                    b.Property<long>("id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");
                    b.Property<long?>("characteristicId")
                        .HasColumnType("INTEGER");
                    b.Property<int>("choice")
                        .HasColumnType("INTEGER");
                    b.Property<int?>("multiple")
                        .HasColumnType("INTEGER");
                    b.Property<long>("talentId")
                        .HasColumnType("INTEGER");
                    b.Property<int>("threshold")
                        .HasColumnType("INTEGER");
                    b.HasKey("id");
                    b.HasIndex("characteristicId");
                    b.HasIndex("talentId");
                    b.ToTable("TalentCharacteristicRequirement");
                });

            // This table holds a corruption value per talent and has the same shape as the power
            // version.
            modelBuilder.Entity("CharacterData.data.entities.talent.TalentCorruptionRequirementEntity", b =>
                {
                    b.Property<long>("id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");
                    b.Property<long>("talentId")
                        .HasColumnType("INTEGER");
                    b.Property<int>("value")
                        .HasColumnType("INTEGER");
                    b.HasKey("id");
                    b.HasIndex("talentId");
                    b.ToTable("TalentCorruptionRequirement");
                });

            // Talents is a lookup table. tier is a required int, isMultiple and isSpecialist are
            // stored as 0 or 1, and both aptitude keys are nullable.
            modelBuilder.Entity("CharacterData.data.entities.talent.TalentEntity", b =>
                {
                    b.Property<long>("id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");
                    b.Property<string>("description")
                        .IsRequired()
                        .HasColumnType("TEXT");
                    b.Property<long?>("firstAptitudeId")
                        .HasColumnType("INTEGER");
                    b.Property<bool>("isMultiple")
                        .HasColumnType("INTEGER");
                    b.Property<bool>("isSpecialist")
                        .HasColumnType("INTEGER");
                    b.Property<string>("name")
                        .IsRequired()
                        .HasColumnType("TEXT");
                    b.Property<long?>("secondAptitudeId")
                        .HasColumnType("INTEGER");
                    b.Property<int>("tier")
                        .HasColumnType("INTEGER");
                    b.HasKey("id");
                    b.HasIndex("firstAptitudeId");
                    b.HasIndex("secondAptitudeId");
                    b.ToTable("Talents");
                });

            // This table holds an insanity value per talent and has the same shape as the power
            // version.
            modelBuilder.Entity("CharacterData.data.entities.talent.TalentInsanityRequirementEntity", b =>
                {
                    b.Property<long>("id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");
                    b.Property<long>("talentId")
                        .HasColumnType("INTEGER");
                    b.Property<int>("value")
                        .HasColumnType("INTEGER");
                    b.HasKey("id");
                    b.HasIndex("talentId");
                    b.ToTable("TalentInsanityRequirement");
                });

            // mutationId is nullable, so a talent mutation requirement row can exist without
            // naming a mutation. talentId is required.
            modelBuilder.Entity("CharacterData.data.entities.talent.TalentMutationRequirementEntity", b =>
                {
                    b.Property<long>("id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");
                    b.Property<long?>("mutationId")
                        .HasColumnType("INTEGER");
                    b.Property<long>("talentId")
                        .HasColumnType("INTEGER");
                    b.HasKey("id");
                    b.HasIndex("mutationId");
                    b.HasIndex("talentId");
                    b.ToTable("TalentMutationRequirement");
                });

            // TalentPowerRequirement links a talent to a power. The choice and howMany columns are
            // required ints.
            modelBuilder.Entity("CharacterData.data.entities.talent.TalentPowerRequirementEntity", b =>
                {
                    b.Property<long>("id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");
                    b.Property<int>("choice")
                        .HasColumnType("INTEGER");
                    b.Property<int>("howMany")
                        .HasColumnType("INTEGER");
                    b.Property<long>("powerId")
                        .HasColumnType("INTEGER");
                    b.Property<long>("talentId")
                        .HasColumnType("INTEGER");
                    b.HasKey("id");
                    b.HasIndex("powerId");
                    b.HasIndex("talentId");
                    b.ToTable("TalentPowerRequirement");
                });

            // This table holds a free-text ratingType and an int rating per talent, matching
            // PowerRatingRequirement.
            modelBuilder.Entity("CharacterData.data.entities.talent.TalentRatingRequirementEntity", b =>
                {
                    b.Property<long>("id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");
                    b.Property<int>("rating")
                        .HasColumnType("INTEGER");
                    b.Property<string>("ratingType")
                        .IsRequired()
                        .HasColumnType("TEXT");
                    b.Property<long>("talentId")
                        .HasColumnType("INTEGER");
                    b.HasKey("id");
                    b.HasIndex("talentId");
                    b.ToTable("TalentRatingRequirement");
                });

            // skillId is nullable here, unlike in PowerSkillRequirement. Alongside it sit the
            // required ints choice, howManySkills and rank, and an optional speciality.
            modelBuilder.Entity("CharacterData.data.entities.talent.TalentSkillRequirementEntity", b =>
                {
                    b.Property<long>("id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");
                    b.Property<int>("choice")
                        .HasColumnType("INTEGER");
                    b.Property<int>("howManySkills")
                        .HasColumnType("INTEGER");
                    b.Property<int>("rank")
                        .HasColumnType("INTEGER");
                    b.Property<long?>("skillId")
                        .HasColumnType("INTEGER");
                    b.Property<string>("speciality")
                        .HasColumnType("TEXT");
                    b.Property<long>("talentId")
                        .HasColumnType("INTEGER");
                    b.HasKey("id");
                    b.HasIndex("skillId");
                    b.HasIndex("talentId");
                    b.ToTable("TalentSkillRequirement");
                });

            // TalentTalentRequirement has two keys into Talents, talentId and requirementId, plus
            // choice, howMany and an optional speciality. Both keys cascade.
            modelBuilder.Entity("CharacterData.data.entities.talent.TalentTalentRequirementEntity", b =>
                {
                    b.Property<long>("id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");
                    b.Property<int>("choice")
                        .HasColumnType("INTEGER");
                    b.Property<int>("howMany")
                        .HasColumnType("INTEGER");
                    b.Property<long>("requirementId")
                        .HasColumnType("INTEGER");
                    b.Property<string>("speciality")
                        .HasColumnType("TEXT");
                    b.Property<long>("talentId")
                        .HasColumnType("INTEGER");
                    b.HasKey("id");
                    b.HasIndex("requirementId");
                    b.HasIndex("talentId");
                    b.ToTable("TalentTalentRequirement");
                });

            // This table links a talent to a required trait through two required, cascading keys.
            modelBuilder.Entity("CharacterData.data.entities.talent.TalentTraitRequirementEntity", b =>
                {
                    b.Property<long>("id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");
                    b.Property<long>("talentId")
                        .HasColumnType("INTEGER");
                    b.Property<long>("traitId")
                        .HasColumnType("INTEGER");
                    b.HasKey("id");
                    b.HasIndex("talentId");
                    b.HasIndex("traitId");
                    b.ToTable("TalentTraitRequirement");
                });

            // TalentSetMatcher mirrors PowerSetMatcher: a required name and a unique talentId,
            // making it the dependent side of a one-to-one relationship with Talents.
            modelBuilder.Entity("CharacterData.data.entities.TalentSetMatcherEntity", b =>
                {
                    b.Property<long>("id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");
                    b.Property<string>("name")
                        .IsRequired()
                        .HasColumnType("TEXT");
                    b.Property<long>("talentId")
                        .HasColumnType("INTEGER");
                    b.HasKey("id");
                    b.HasIndex("talentId").IsUnique();
                    b.ToTable("TalentSetMatcher");
                });

            // Traits is a lookup table of named, described traits with an isMultiple flag. It is
            // referenced by CharacterTraits, MutationTraits and TalentTraitRequirement.
            modelBuilder.Entity("CharacterData.data.entities.TraitEntity", b =>
                {
                    b.Property<long>("id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");
                    b.Property<string>("description")
                        .IsRequired()
                        .HasColumnType("TEXT");
                    b.Property<bool>("isMultiple")
                        .HasColumnType("INTEGER");
                    b.Property<string>("name")
                        .IsRequired()
                        .HasColumnType("TEXT");
                    b.HasKey("id");
                    b.ToTable("Traits");
                });

            // The User table holds only the key and a required byte array stored as BLOB.
            // keycloakId has no index, so the schema does not keep it unique across users.
            modelBuilder.Entity("CharacterData.data.entities.UserEntity", b =>
                {
                    b.Property<long>("id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");
                    b.Property<byte[]>("keycloakId")
                        .IsRequired()
                        .HasColumnType("BLOB");
                    b.HasKey("id");
                    b.ToTable("User");
                });

            // The second pass begins here. Each block configures relationships from the dependent
            // side, naming the principal type, the navigation on each end and the foreign-key
            // property from the first pass. Cascade together with IsRequired gives a NOT NULL key
            // column, and deleting the principal deletes the dependent, both in the database and
            // among tracked entities.
            modelBuilder.Entity("CharacterData.data.entities.change.CharacterChangeEntity", b =>
                {
                    b.HasOne("CharacterData.data.entities.CharacterEntity", "Character")
                        .WithMany("Changes")
                        .HasForeignKey("characterId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                    // Navigation registers the reference navigation on this type as part of the
                    // model. It adds no column; the key column was already declared in the first
                    // pass.
                    b.Navigation("Character");
                });

            modelBuilder.Entity("CharacterData.data.entities.CharacterAptitudeEntity", b =>
                {
                    // An aptitude's CharacterAptitudes collection is the inverse of this
                    // reference. Deleting an aptitude removes every character's link to it.
                    b.HasOne("CharacterData.data.entities.AptitudeEntity", "Aptitude")
                        .WithMany("CharacterAptitudes")
                        .HasForeignKey("aptitudeId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                    b.HasOne("CharacterData.data.entities.CharacterEntity", "Character")
                        .WithMany("Aptitudes")
                        .HasForeignKey("characterId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                    b.Navigation("Aptitude");
                    b.Navigation("Character");
                });

            modelBuilder.Entity("CharacterData.data.entities.CharacterCharacteristicEntity", b =>
                {
                    // This relationship and the one below give each CharacterCharacteristics row
                    // two required parents. Deleting either the character or the characteristic
                    // removes the row, along with its plans.
                    b.HasOne("CharacterData.data.entities.CharacterEntity", "Character")
                        .WithMany("Characteristics")
                        .HasForeignKey("characterId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                    b.HasOne("CharacterData.data.entities.CharacteristicEntity", "Characteristic")
                        .WithMany("CharacterCharacteristics")
                        .HasForeignKey("characteristicId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                    b.Navigation("Character");
                    b.Navigation("Characteristic");
                });

            modelBuilder.Entity("CharacterData.data.entities.CharacterDisorderEntity", b =>
                {
                    // Disorders have a single parent, the character, so they are only removed when
                    // the character is deleted.
                    b.HasOne("CharacterData.data.entities.CharacterEntity", "Character")
                        .WithMany("Disorders")
                        .HasForeignKey("characterId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                    b.Navigation("Character");
                });

            modelBuilder.Entity("CharacterData.data.entities.CharacterEntity", b =>
                {
                    // There is no OnDelete and no IsRequired, so EF's default for an optional
                    // relationship applies. Deleting a user does not delete its characters, and
                    // tracked characters loaded with that user have userId set to null.
                    b.HasOne("CharacterData.data.entities.UserEntity", "User")
                        .WithMany("Characters")
                        .HasForeignKey("userId");
                    b.Navigation("User");
                });

            modelBuilder.Entity("CharacterData.data.entities.CharacteristicEntity", b =>
                {
                    // WithMany() with no name gives the aptitude no inverse collection. From an
                    // AptitudeEntity, the characteristics that use it cannot be reached by
                    // navigation, only by a query on the three key columns.
                    b.HasOne("CharacterData.data.entities.AptitudeEntity", "FirstAptitude")
                        .WithMany()
                        .HasForeignKey("firstAptitudeId");
                    b.HasOne("CharacterData.data.entities.AptitudeEntity", "SecondAptitude")
                        .WithMany()
                        .HasForeignKey("secondAptitudeId");
                    b.HasOne("CharacterData.data.entities.AptitudeEntity", "ThirdAptitude")
                        .WithMany()
                        .HasForeignKey("thirdAptitudeId");
                    // All three aptitude relationships are optional, so deleting an aptitude
                    // leaves characteristics in place. Tracked characteristics that pointed at it
                    // have the matching key set to null.
                    b.Navigation("FirstAptitude");
                    b.Navigation("SecondAptitude");
                    b.Navigation("ThirdAptitude");
                });

            modelBuilder.Entity("CharacterData.data.entities.CharacterMalignancyEntity", b =>
                {
                    // Malignancy rows hang from both the character and the malignancy lookup.
                    // Either deletion removes them.
                    b.HasOne("CharacterData.data.entities.CharacterEntity", "Character")
                        .WithMany("Malignancies")
                        .HasForeignKey("characterId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                    b.HasOne("CharacterData.data.entities.MalignancyEntity", "Malignancy")
                        .WithMany("CharacterMalignancies")
                        .HasForeignKey("malignancyId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                    b.Navigation("Character");
                    b.Navigation("Malignancy");
                });

            modelBuilder.Entity("CharacterData.data.entities.CharacterSkillEntity", b =>
                {
                    // Deleting a skill from the lookup table removes every character's
                    // CharacterSkills row for it, and with them their SkillPlans.
                    b.HasOne("CharacterData.data.entities.CharacterEntity", "Character")
                        .WithMany("Skills")
                        .HasForeignKey("characterId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                    b.HasOne("CharacterData.data.entities.SkillEntity", "Skill")
                        .WithMany("CharacterSkills")
                        .HasForeignKey("skillId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                    b.Navigation("Character");
                    b.Navigation("Skill");
                });

            modelBuilder.Entity("CharacterData.data.entities.CharacterTraitEntity", b =>
                {
                    b.HasOne("CharacterData.data.entities.CharacterEntity", "Character")
                        .WithMany("Traits")
                        .HasForeignKey("characterId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                    // This key is optional and has no cascade. Deleting a characteristic keeps the
                    // character's trait row, and a tracked row has characteristicId set to null.
                    b.HasOne("CharacterData.data.entities.CharacteristicEntity", "Characteristic")
                        .WithMany("CharacterTraits")
                        .HasForeignKey("characteristicId");
                    // The trait key is required and cascades. Deleting a trait from the lookup
                    // table removes it from every character that holds it.
                    b.HasOne("CharacterData.data.entities.TraitEntity", "Trait")
                        .WithMany("CharacterTraits")
                        .HasForeignKey("traitId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                    b.Navigation("Character");
                    b.Navigation("Characteristic");
                    b.Navigation("Trait");
                });

            modelBuilder.Entity("CharacterData.data.entities.CreationStepEntity", b =>
                {
                    // Creation steps belong only to the character and are removed with it.
                    b.HasOne("CharacterData.data.entities.CharacterEntity", "Character")
                        .WithMany("CreationSteps")
                        .HasForeignKey("characterId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                    b.Navigation("Character");
                });

            modelBuilder.Entity("CharacterData.data.entities.EliteAdvanceEntity", b =>
                {
                    // The inverse collection on the character is named EliteAdvances, even though
                    // the table is CharacterEliteAdvances.
                    b.HasOne("CharacterData.data.entities.CharacterEntity", "Character")
                        .WithMany("EliteAdvances")
                        .HasForeignKey("characterId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                    b.Navigation("Character");
                });

            modelBuilder.Entity("CharacterData.data.entities.mutation.CharacterMutationEntity", b =>
                {
                    // Both relationships of the mutation link cascade. Deleting a mutation removes
                    // it from every character that had it.
                    b.HasOne("CharacterData.data.entities.CharacterEntity", "Character")
                        .WithMany("Mutations")
                        .HasForeignKey("characterId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                    b.HasOne("CharacterData.data.entities.mutation.MutationEntity", "Mutation")
                        .WithMany("CharacterMutations")
                        .HasForeignKey("mutationId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                    b.Navigation("Character");
                    b.Navigation("Mutation");
                });

            modelBuilder.Entity("CharacterData.data.entities.mutation.MutationCharacteristicEntity", b =>
                {
                    b.HasOne("CharacterData.data.entities.CharacteristicEntity", "Characteristic")
                        .WithMany("MutationCharacteristics")
                        .HasForeignKey("characteristicId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                    // On the mutation side this collection is named CharacteristicData rather than
                    // after the table.
                    b.HasOne("CharacterData.data.entities.mutation.MutationEntity", "Mutation")
                        .WithMany("CharacteristicData")
                        .HasForeignKey("mutationId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                    b.Navigation("Characteristic");
                    b.Navigation("Mutation");
                });

            modelBuilder.Entity("CharacterData.data.entities.mutation.MutationEliteAdvanceEntity", b =>
                {
                    // Elite advance names attached to a mutation are removed with the mutation.
                    b.HasOne("CharacterData.data.entities.mutation.MutationEntity", "Mutation")
                        .WithMany("MutationEliteAdvances")
                        .HasForeignKey("mutationId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                    b.Navigation("Mutation");
                });

            modelBuilder.Entity("CharacterData.data.entities.mutation.MutationTalentEntity", b =>
                {
                    b.HasOne("CharacterData.data.entities.mutation.MutationEntity", "Mutation")
                        .WithMany("MutationTalents")
                        .HasForeignKey("mutationId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                    // Deleting a talent removes it from every mutation that grants it, because the
                    // talent key cascades.
                    b.HasOne("CharacterData.data.entities.talent.TalentEntity", "Talent")
                        .WithMany("MutationTalents")
                        .HasForeignKey("talentId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                    b.Navigation("Mutation");
                    b.Navigation("Talent");
                });

            modelBuilder.Entity("CharacterData.data.entities.mutation.MutationTraitEntity", b =>
                {
                    // As in CharacterTraits, the characteristic link on a mutation trait is
                    // optional and does not cascade. The mutation and trait links do cascade.
                    b.HasOne("CharacterData.data.entities.CharacteristicEntity", "Characteristic")
                        .WithMany("MutationTraits")
                        .HasForeignKey("characteristicId");
                    // The inverse collection on the mutation is named TraitData.
                    b.HasOne("CharacterData.data.entities.mutation.MutationEntity", "Mutation")
                        .WithMany("TraitData")
                        .HasForeignKey("mutationId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                    b.HasOne("CharacterData.data.entities.TraitEntity", "Trait")
                        .WithMany("MutationTraits")
                        .HasForeignKey("traitId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                    b.Navigation("Characteristic");
                    b.Navigation("Mutation");
                    b.Navigation("Trait");
                });

            modelBuilder.Entity("CharacterData.data.entities.plan.CharacteristicPlanEntity", b =>
                {
                    // Each plan table in this pass hangs from one per-character row, named by the
                    // plan's own key column, and is removed when that row is removed.
                    b.HasOne("CharacterData.data.entities.CharacterCharacteristicEntity", "CharacterCharacteristic")
                        .WithMany("Plans")
                        .HasForeignKey("characterCharacteristicId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                    b.Navigation("CharacterCharacteristic");
                });

            modelBuilder.Entity("CharacterData.data.entities.plan.PowerPlanEntity", b =>
                {
                    // The power plan's parent is a CharacterPowers row, whose Plans collection is
                    // the inverse here.
                    b.HasOne("CharacterData.data.entities.power.CharacterPowerEntity", "CharacterPower")
                        .WithMany("Plans")
                        .HasForeignKey("characterPowerId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                    b.Navigation("CharacterPower");
                });

            modelBuilder.Entity("CharacterData.data.entities.plan.SkillPlanEntity", b =>
                {
                    // The skill plan's parent is a CharacterSkills row.
                    b.HasOne("CharacterData.data.entities.CharacterSkillEntity", "CharacterSkill")
                        .WithMany("Plans")
                        .HasForeignKey("characterSkillId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                    b.Navigation("CharacterSkill");
                });

            modelBuilder.Entity("CharacterData.data.entities.plan.TalentPlanEntity", b =>
                {
                    // The talent plan's parent is a CharacterTalents row.
                    b.HasOne("CharacterData.data.entities.talent.CharacterTalentEntity", "CharacterTalent")
                        .WithMany("Plans")
                        .HasForeignKey("characterTalentId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                    b.Navigation("CharacterTalent");
                });

            modelBuilder.Entity("CharacterData.data.entities.power.CharacterPowerEntity", b =>
                {
                    // Character powers cascade from both the character and the power. Deleting a
                    // power from the lookup table removes it, and its plans, from every character.
                    b.HasOne("CharacterData.data.entities.CharacterEntity", "Character")
                        .WithMany("Powers")
                        .HasForeignKey("characterId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                    b.HasOne("CharacterData.data.entities.power.PowerEntity", "Power")
                        .WithMany("CharacterPowers")
                        .HasForeignKey("powerId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                    b.Navigation("Character");
                    b.Navigation("Power");
                });

            modelBuilder.Entity("CharacterData.data.entities.power.PowerCharacteristicRequirementEntity", b =>
                {
                    // The inverse on the characteristic is PowerCharacteristicRequirement, and the
                    // inverse on the power is CharacteristicRequirements. Both relationships
                    // cascade.
                    b.HasOne("CharacterData.data.entities.CharacteristicEntity", "Characteristic")
                        .WithMany("PowerCharacteristicRequirement")
                        .HasForeignKey("characteristicId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                    b.HasOne("CharacterData.data.entities.power.PowerEntity", "Power")
                        .WithMany("CharacteristicRequirements")
                        .HasForeignKey("powerId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                    b.Navigation("Characteristic");
                    b.Navigation("Power");
                });

            modelBuilder.Entity("CharacterData.data.entities.power.PowerCorruptionRequirementEntity", b =>
                {
                    // The corruption requirement has a single parent, the power, so it is removed
                    // with the power.
                    b.HasOne("CharacterData.data.entities.power.PowerEntity", "Power")
                        .WithMany("CorruptionRequirements")
                        .HasForeignKey("powerId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                    b.Navigation("Power");
                });

            modelBuilder.Entity("CharacterData.data.entities.power.PowerInsanityRequirementEntity", b =>
                {
                    // The insanity requirement has a single parent, the power, so it is removed
                    // with the power.
                    b.HasOne("CharacterData.data.entities.power.PowerEntity", "Power")
                        .WithMany("InsanityRequirements")
                        .HasForeignKey("powerId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                    b.Navigation("Power");
                });

            modelBuilder.Entity("CharacterData.data.entities.power.PowerPowerRequirementEntity", b =>
                {
                    // Two relationships from this table target Powers, so each is given an
                    // explicit constraint name. A row with powerId A and requirementId B appears
                    // in A.PowerRequirementsAsChild and in B.PowerRequirementsAsParent.
                    b.HasOne("CharacterData.data.entities.power.PowerEntity", "Power")
                        .WithMany("PowerRequirementsAsChild")
                        .HasForeignKey("powerId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired()
                        .HasConstraintName("powerId");
                    // Requirement is the power being required. Deleting that power also removes
                    // every row that lists it, because this side cascades too.
                    b.HasOne("CharacterData.data.entities.power.PowerEntity", "Requirement")
                        .WithMany("PowerRequirementsAsParent")
                        .HasForeignKey("requirementId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired()
                        .HasConstraintName("requirementId");
                    b.Navigation("Power");
                    b.Navigation("Requirement");
                });

            modelBuilder.Entity("CharacterData.data.entities.power.PowerRatingRequirementEntity", b =>
                {
                    // The rating requirement has a single parent, the power.
                    b.HasOne("CharacterData.data.entities.power.PowerEntity", "Power")
                        .WithMany("RatingRequirements")
                        .HasForeignKey("powerId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                    b.Navigation("Power");
                });

            modelBuilder.Entity("CharacterData.data.entities.power.PowerSkillRequirementEntity", b =>
                {
                    b.HasOne("CharacterData.data.entities.power.PowerEntity", "Power")
                        .WithMany("SkillRequirements")
                        .HasForeignKey("powerId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                    // Deleting a skill from the lookup table removes every power skill requirement
                    // that names it.
                    b.HasOne("CharacterData.data.entities.SkillEntity", "Skill")
                        .WithMany("PowerSkillRequirement")
                        .HasForeignKey("skillId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                    b.Navigation("Power");
                    b.Navigation("Skill");
                });

            modelBuilder.Entity("CharacterData.data.entities.power.PowerTalentRequirementEntity", b =>
                {
                    // The talent requirement cascades from both the power and the talent.
                    b.HasOne("CharacterData.data.entities.power.PowerEntity", "Power")
                        .WithMany("TalentRequirements")
                        .HasForeignKey("powerId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                    b.HasOne("CharacterData.data.entities.talent.TalentEntity", "Talent")
                        .WithMany("PowerTalentRequirements")
                        .HasForeignKey("talentId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                    b.Navigation("Power");
                    b.Navigation("Talent");
                });

            modelBuilder.Entity("CharacterData.data.entities.PowerSetMatcherEntity", b =>
                {
                    // WithOne makes this a one-to-one relationship. The dependent type is named
                    // again in HasForeignKey because, with one-to-one, EF cannot tell from the
                    // navigations alone which side holds the key. Deleting a power deletes its
                    // matcher row.
                    b.HasOne("CharacterData.data.entities.power.PowerEntity", "Power")
                        .WithOne("Set")
                        .HasForeignKey("CharacterData.data.entities.PowerSetMatcherEntity", "powerId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                    b.Navigation("Power");
                });

            modelBuilder.Entity("CharacterData.data.entities.SkillEntity", b =>
                {
                    // The aptitude keys on skills are required and cascade. For example, deleting
                    // an aptitude deletes every skill that names it as first or second aptitude,
                    // and through those skills their CharacterSkills rows, SkillPlans and
                    // PowerSkillRequirement rows. TalentSkillRequirement rows are not deleted,
                    // because their skill key is optional.
                    b.HasOne("CharacterData.data.entities.AptitudeEntity", "FirstAptitude")
                        .WithMany()
                        .HasForeignKey("firstAptitudeId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                    b.HasOne("CharacterData.data.entities.AptitudeEntity", "SecondAptitude")
                        .WithMany()
                        .HasForeignKey("secondAptitudeId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                    b.Navigation("FirstAptitude");
                    b.Navigation("SecondAptitude");
                });

            modelBuilder.Entity("CharacterData.data.entities.talent.CharacterTalentEntity", b =>
                {
                    // Character talents cascade from both the character and the talent.
                    b.HasOne("CharacterData.data.entities.CharacterEntity", "Character")
                        .WithMany("Talents")
                        .HasForeignKey("characterId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                    b.HasOne("CharacterData.data.entities.talent.TalentEntity", "Talent")
                        .WithMany("CharacterTalents")
                        .HasForeignKey("talentId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                    b.Navigation("Character");
                    b.Navigation("Talent");
                });

            modelBuilder.Entity("CharacterData.data.entities.talent.TalentCharacteristicRequirementEntity", b =>
                {
                    // The characteristic link is optional and does not cascade. Deleting a
                    // characteristic leaves the requirement row in place, and tracked rows have
                    // their characteristicId set to null.
                    b.HasOne("CharacterData.data.entities.CharacteristicEntity", "Characteristic")
                        .WithMany("TalentCharacteristicRequirement")
                        .HasForeignKey("characteristicId");
                    b.HasOne("CharacterData.data.entities.talent.TalentEntity", "Talent")
                        .WithMany("CharacteristicRequirements")
                        .HasForeignKey("talentId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                    b.Navigation("Characteristic");
                    b.Navigation("Talent");
                });

            modelBuilder.Entity("CharacterData.data.entities.talent.TalentCorruptionRequirementEntity", b =>
                {
                    // The corruption requirement has a single parent, the talent.
                    b.HasOne("CharacterData.data.entities.talent.TalentEntity", "Talent")
                        .WithMany("CorruptionRequirements")
                        .HasForeignKey("talentId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                    b.Navigation("Talent");
                });

            modelBuilder.Entity("CharacterData.data.entities.talent.TalentEntity", b =>
                {
                    // Both aptitude links on talents are optional and have no inverse collection.
                    // Deleting an aptitude leaves talents in place, unlike skills.
                    b.HasOne("CharacterData.data.entities.AptitudeEntity", "FirstAptitude")
                        .WithMany()
                        .HasForeignKey("firstAptitudeId");
                    b.HasOne("CharacterData.data.entities.AptitudeEntity", "SecondAptitude")
                        .WithMany()
                        .HasForeignKey("secondAptitudeId");
                    b.Navigation("FirstAptitude");
                    b.Navigation("SecondAptitude");
                });

            modelBuilder.Entity("CharacterData.data.entities.talent.TalentInsanityRequirementEntity", b =>
                {
                    // The insanity requirement has a single parent, the talent.
                    b.HasOne("CharacterData.data.entities.talent.TalentEntity", "Talent")
                        .WithMany("InsanityRequirements")
                        .HasForeignKey("talentId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                    b.Navigation("Talent");
                });

            modelBuilder.Entity("CharacterData.data.entities.talent.TalentMutationRequirementEntity", b =>
                {
                    // The mutation link is optional and does not cascade, so deleting a mutation
                    // leaves talent requirement rows that named it. The talent link below does
                    // cascade.
                    b.HasOne("CharacterData.data.entities.mutation.MutationEntity", "Mutation")
                        .WithMany("TalentMutationRequirement")
                        .HasForeignKey("mutationId");
                    b.HasOne("CharacterData.data.entities.talent.TalentEntity", "Talent")
                        .WithMany("MutationRequirements")
                        .HasForeignKey("talentId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                    b.Navigation("Mutation");
                    b.Navigation("Talent");
                });

            modelBuilder.Entity("CharacterData.data.entities.talent.TalentPowerRequirementEntity", b =>
                {
                    // The power and talent inverses are named TalentPowerRequirements and
                    // PowerRequirements respectively. Both relationships cascade.
                    b.HasOne("CharacterData.data.entities.power.PowerEntity", "Power")
                        .WithMany("TalentPowerRequirements")
                        .HasForeignKey("powerId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                    b.HasOne("CharacterData.data.entities.talent.TalentEntity", "Talent")
                        .WithMany("PowerRequirements")
                        .HasForeignKey("talentId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                    b.Navigation("Power");
                    b.Navigation("Talent");
                });

            modelBuilder.Entity("CharacterData.data.entities.talent.TalentRatingRequirementEntity", b =>
                {
                    // The rating requirement has a single parent, the talent.
                    b.HasOne("CharacterData.data.entities.talent.TalentEntity", "Talent")
                        .WithMany("RatingRequirements")
                        .HasForeignKey("talentId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                    b.Navigation("Talent");
                });

            modelBuilder.Entity("CharacterData.data.entities.talent.TalentSkillRequirementEntity", b =>
                {
                    // The skill link is optional, so a talent skill requirement outlives the skill
                    // it names. The talent link below is required and cascades.
                    b.HasOne("CharacterData.data.entities.SkillEntity", "Skill")
                        .WithMany("TalentSkillRequirement")
                        .HasForeignKey("skillId");
                    b.HasOne("CharacterData.data.entities.talent.TalentEntity", "Talent")
                        .WithMany("SkillRequirements")
                        .HasForeignKey("talentId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                    b.Navigation("Skill");
                    b.Navigation("Talent");
                });

            modelBuilder.Entity("CharacterData.data.entities.talent.TalentTalentRequirementEntity", b =>
                {
                    // These are two self-relationships on Talents with explicit constraint names.
                    // A row with talentId T and requirementId R appears in
                    // R.TalentRequirementsAsParent and in T.TalentRequirementsAsChild. Deleting
                    // either talent removes the row.
                    b.HasOne("CharacterData.data.entities.talent.TalentEntity", "Requirement")
                        .WithMany("TalentRequirementsAsParent")
                        .HasForeignKey("requirementId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired()
                        .HasConstraintName("requirementId");
                    b.HasOne("CharacterData.data.entities.talent.TalentEntity", "Talent")
                        .WithMany("TalentRequirementsAsChild")
                        .HasForeignKey("talentId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired()
                        .HasConstraintName("talentId");
                    b.Navigation("Requirement");
                    b.Navigation("Talent");
                });

            modelBuilder.Entity("CharacterData.data.entities.talent.TalentTraitRequirementEntity", b =>
                {
                    // The trait requirement cascades from both the talent and the trait.
                    b.HasOne("CharacterData.data.entities.talent.TalentEntity", "Talent")
                        .WithMany("TraitRequirements")
                        .HasForeignKey("talentId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                    b.HasOne("CharacterData.data.entities.TraitEntity", "Trait")
                        .WithMany("TalentTraitRequirement")
                        .HasForeignKey("traitId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                    b.Navigation("Talent");
                    b.Navigation("Trait");
                });

            modelBuilder.Entity("CharacterData.data.entities.TalentSetMatcherEntity", b =>
                {
                    // This is the one-to-one relationship from a talent to its matcher row. The
                    // dependent type is named in HasForeignKey, and deleting the talent deletes
                    // the matcher.
                    b.HasOne("CharacterData.data.entities.talent.TalentEntity", "Talent")
                        .WithOne("Set")
                        .HasForeignKey("CharacterData.data.entities.TalentSetMatcherEntity", "talentId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                    b.Navigation("Talent");
                });

            // The third pass begins here. It lists the collection and one-to-one navigations on
            // principal types. Each name here matches an inverse given in a WithMany or WithOne
            // call of the second pass.
            modelBuilder.Entity("CharacterData.data.entities.AptitudeEntity", b =>
                {
                    b.Navigation("CharacterAptitudes");
                });

            modelBuilder.Entity("CharacterData.data.entities.CharacterCharacteristicEntity", b =>
                {
                    // Plans is the inverse of the CharacteristicPlans relationship above.
                    b.Navigation("Plans");
                });

            // These are the twelve per-character collections. All of them cascade from the
            // character in the second pass.
            modelBuilder.Entity("CharacterData.data.entities.CharacterEntity", b =>
                {
                    b.Navigation("Aptitudes");
                    b.Navigation("Changes");
                    b.Navigation("Characteristics");
                    b.Navigation("CreationSteps");
                    b.Navigation("Disorders");
                    b.Navigation("EliteAdvances");
                    b.Navigation("Malignancies");
                    b.Navigation("Mutations");
                    b.Navigation("Powers");
                    b.Navigation("Skills");
                    b.Navigation("Talents");
                    b.Navigation("Traits");
                });

            // Of these six collections, CharacterTraits, MutationTraits and
            // TalentCharacteristicRequirement come from optional keys. Deleting a characteristic
            // removes rows only from the other three.
            modelBuilder.Entity("CharacterData.data.entities.CharacteristicEntity", b =>
                {
                    b.Navigation("CharacterCharacteristics");
                    b.Navigation("CharacterTraits");
                    b.Navigation("MutationCharacteristics");
                    b.Navigation("MutationTraits");
                    b.Navigation("PowerCharacteristicRequirement");
                    b.Navigation("TalentCharacteristicRequirement");
                });

            modelBuilder.Entity("CharacterData.data.entities.CharacterSkillEntity", b =>
                {
                    // Plans here is the inverse of the SkillPlans relationship.
                    b.Navigation("Plans");
                });

            modelBuilder.Entity("CharacterData.data.entities.MalignancyEntity", b =>
                {
                    // CharacterMalignancies lists the character links to this malignancy. Each
                    // link cascades from the malignancy.
                    b.Navigation("CharacterMalignancies");
                });

            modelBuilder.Entity("CharacterData.data.entities.mutation.MutationEntity", b =>
                {
                    // The inverse TalentMutationRequirement is the only one of these six
                    // collections whose rows are not deleted with the mutation, since its key is
                    // optional.
                    b.Navigation("CharacterMutations");
                    b.Navigation("CharacteristicData");
                    b.Navigation("MutationEliteAdvances");
                    b.Navigation("MutationTalents");
                    b.Navigation("TalentMutationRequirement");
                    b.Navigation("TraitData");
                });

            modelBuilder.Entity("CharacterData.data.entities.power.CharacterPowerEntity", b =>
                {
                    // Plans here is the inverse of the PowerPlans relationship.
                    b.Navigation("Plans");
                });

            modelBuilder.Entity("CharacterData.data.entities.power.PowerEntity", b =>
                {
                    b.Navigation("CharacterPowers");
                    b.Navigation("CharacteristicRequirements");
                    b.Navigation("CorruptionRequirements");
                    b.Navigation("InsanityRequirements");
                    // These two collections are the two ends of the PowerPowerRequirement
                    // self-relationship.
                    b.Navigation("PowerRequirementsAsChild");
                    b.Navigation("PowerRequirementsAsParent");
                    b.Navigation("RatingRequirements");
                    // Set is the one-to-one inverse of the matcher's Power reference. Marking it
                    // required makes EF treat a matcher row as expected for each power. No column
                    // is added to Powers, because the key lives on PowerSetMatcher.
                    b.Navigation("Set")
                        .IsRequired();
                    b.Navigation("SkillRequirements");
                    b.Navigation("TalentPowerRequirements");
                    b.Navigation("TalentRequirements");
                });

            modelBuilder.Entity("CharacterData.data.entities.SkillEntity", b =>
                {
                    // Of these three collections, only TalentSkillRequirement comes from an
                    // optional key and is kept when the skill is deleted.
                    b.Navigation("CharacterSkills");
                    b.Navigation("PowerSkillRequirement");
                    b.Navigation("TalentSkillRequirement");
                });

            modelBuilder.Entity("CharacterData.data.entities.talent.CharacterTalentEntity", b =>
                {
                    // Plans here is the inverse of the TalentPlans relationship.
                    b.Navigation("Plans");
                });

            modelBuilder.Entity("CharacterData.data.entities.talent.TalentEntity", b =>
                {
                    b.Navigation("CharacterTalents");
                    b.Navigation("CharacteristicRequirements");
                    b.Navigation("CorruptionRequirements");
                    b.Navigation("InsanityRequirements");
                    b.Navigation("MutationRequirements");
                    b.Navigation("MutationTalents");
                    b.Navigation("PowerRequirements");
                    b.Navigation("PowerTalentRequirements");
                    b.Navigation("RatingRequirements");
                    // As with powers, the talent's Set navigation is marked required. The key and
                    // its uniqueness live on TalentSetMatcher.
                    b.Navigation("Set")
                        .IsRequired();
                    b.Navigation("SkillRequirements");
                    // These two collections are the two ends of the TalentTalentRequirement
                    // self-relationship.
                    b.Navigation("TalentRequirementsAsChild");
                    b.Navigation("TalentRequirementsAsParent");
                    b.Navigation("TraitRequirements");
                });

            modelBuilder.Entity("CharacterData.data.entities.TraitEntity", b =>
                {
                    // All three trait collections come from required, cascading keys, so deleting
                    // a trait removes every row in them.
                    b.Navigation("CharacterTraits");
                    b.Navigation("MutationTraits");
                    b.Navigation("TalentTraitRequirement");
                });

            modelBuilder.Entity("CharacterData.data.entities.UserEntity", b =>
                {
                    // Characters is the inverse of the optional userId relationship. Deleting a
                    // user does not delete the characters listed here.
                    b.Navigation("Characters");
                });
#pragma warning restore 612, 618
        }
    }
}
