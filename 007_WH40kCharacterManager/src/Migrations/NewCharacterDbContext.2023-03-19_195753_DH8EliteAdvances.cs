/*
 * Moves the SQLite schema forward in three ways: it removes testCol from Aptitudes, adds
 * speciality and choice to PowerSkillRequirement, and creates a TalentPowerRequirement table that
 * links talents to powers. Down undoes each step in reverse order.
 */
#pragma warning disable format

namespace WH40kCharacterManager.Migrations;

#nullable disable
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using WH40kCharacterManager.io.database;

public partial class DH8EliteAdvances : Migration
{
    /// <inheritdoc />
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // Values stored in testCol are lost here. Down recreates the column, but every row comes
        // back holding null.
        migrationBuilder.DropColumn(
            name: "testCol",
            table: "Aptitudes");

        migrationBuilder.AddColumn<string>(
            name: "speciality",
            table: "PowerSkillRequirement",
            type: "TEXT",
            nullable: true);

        // The column is non-nullable, so the default of 0 is what every existing row receives when
        // the column is added.
        migrationBuilder.AddColumn<string>(
            name: "choice",
            table: "PowerSkillRequirement",
            type: "INTEGER",
            nullable: false,
            defaultValue: 0);

        // Each row ties one talent to one power, with howMany and choice stored as plain integers.
        migrationBuilder.CreateTable(
            name: "TalentPowerRequirement",
            columns: table => new
            {
                id = table.Column<long>(type: "INTEGER", nullable: false)
                    .Annotation("Sqlite:Autoincrement", true),
                talentId = table.Column<long>(type: "INTEGER", nullable: false),
                powerId = table.Column<long>(type: "INTEGER", nullable: false),
                howMany = table.Column<int>(type: "INTEGER", nullable: false),
                choice = table.Column<int>(type: "INTEGER", nullable: false)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_TalentPowerRequirement", x => x.id);
                // With Cascade, deleting a power or a talent also deletes the requirement rows
                // that point to it, so no row can outlive either end.
                table.ForeignKey(
                    name: "FK_TalentPowerRequirement_Powers_powerId",
                    column: x => x.powerId,
                    principalTable: "Powers",
                    principalColumn: "id",
                    onDelete: ReferentialAction.Cascade);
                table.ForeignKey(
                    name: "FK_TalentPowerRequirement_Talents_talentId",
                    column: x => x.talentId,
                    principalTable: "Talents",
                    principalColumn: "id",
                    onDelete: ReferentialAction.Cascade);
            });

        // Indexes on both foreign key columns serve lookups from either side and the cascade
        // deletes.
        migrationBuilder.CreateIndex(
            name: "IX_TalentPowerRequirement_powerId",
            table: "TalentPowerRequirement",
            column: "powerId");

        migrationBuilder.CreateIndex(
            name: "IX_TalentPowerRequirement_talentId",
            table: "TalentPowerRequirement",
            column: "talentId");
    }

    /// <inheritdoc />
    protected override void Down(MigrationBuilder migrationBuilder)
    {
        // The table is dropped first, reversing the last steps of Up.
        migrationBuilder.DropTable(
            name: "TalentPowerRequirement");

        migrationBuilder.DropColumn(
            name: "choice",
            table: "PowerSkillRequirement");

        migrationBuilder.DropColumn(
            name: "speciality",
            table: "PowerSkillRequirement");

        // The column is recreated as nullable TEXT, the same shape Up dropped.
        migrationBuilder.AddColumn<string>(
            name: "testCol",
            table: "Aptitudes",
            type: "TEXT",
            nullable: true);
    }
}
