/*
 * Runs configuration migrations against one config object. Every subclass of Migration<TConfig> in
 * the assembly that declares the config's runtime type is created with its parameterless
 * constructor, sorted by Number and applied in order. The return value is true when any migration
 * reported a change, so the caller knows to save.
 */
using System;
using System.Linq;
using System.Reflection;

namespace Seldelor.Utilities.Configuration
{
    public class ConfigurationUpdater<TConfig>
    {
        private readonly TConfig _config;

        public ConfigurationUpdater(TConfig config)
        {
            _config = config;
        }

        public bool ApplyMigrations()
        {
            var needSave = false;

            // Only the assembly of the runtime type is searched, so migration classes in other
            // assemblies are not picked up.
            var assembly = Assembly.GetAssembly(_config.GetType());
            var migrationTypes = assembly
                .GetTypes()
                .Where(x => x.IsSubclassOf(typeof(Migration<TConfig>)))
                .ToArray();

            var migrations = migrationTypes
                .Select(x => Activator.CreateInstance(x) as Migration<TConfig>)
                .OrderBy(x => x.Number)
                .ToList();

            if (migrations.Count == 0)
                throw new Exception("No migrations found");

            if (migrations.Any(x => x.Number == 0))
                throw new Exception("Migration number must be postive integer value");

            // Migrations are sorted by Number and must be numbered 1, 2, 3 and so on.
            for (var i = 0; i < migrations.Count; i++)
            {
                var migration = migrations[i];
                // Numbers are checked while the loop runs, so a gap fails only after the earlier
                // migrations have changed the config. For example, 1, 2, 4 throws at index 2 after
                // 1 and 2 ran, and a duplicate 1, 1 throws at index 1.
                if (migration.Number != i + 1)
                {
                    throw new Exception("Migrations number sequence is not continuous");
                }

                // The |= keeps needSave true once any migration returns true, and later migrations
                // still run.
                needSave |= migration.ApplyMigration(_config);
            }

            return needSave;
        }
    }
}
