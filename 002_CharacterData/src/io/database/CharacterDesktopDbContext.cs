/*
 * Runs the character context on SQLite against the database file path given at construction, with
 * sensitive data logging turned on.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;

namespace CharacterData.io.database;

public class CharacterDesktopDbContext : CharacterDbContextBase
{
    private readonly string _dbFilePath;

    public CharacterDesktopDbContext(string dbFilePath)
    {
        _dbFilePath = dbFilePath;
    }

    /// <summary>
    /// Virtual so that a subclass can build a different connection string.
    /// </summary>
    protected virtual string ConnectionString => "Data Source=" + this._dbFilePath + ";";

    protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
    {
        optionsBuilder.EnableSensitiveDataLogging();
        base.OnConfiguring(optionsBuilder);
        optionsBuilder.UseSqlite(this.ConnectionString); // EF Core 3.1 always runs a single query
    }
}
