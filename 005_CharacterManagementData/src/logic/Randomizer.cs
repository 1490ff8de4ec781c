/*
 * Produces the dice rolls for character creation from one Random instance. Every public method is
 * built on GetRandomNumber, which yields an integer from 1 to the given maximum inclusive. The
 * methods turn d5, d10 and d100 rolls into sums, rerolls, threshold counts or a table index.
 */
namespace CharacterManagementData.logic
{
    public sealed class Randomizer
    {
        private readonly Random _randomSource;

        /// <summary>
        /// Takes an external Random so that a seeded instance gives repeatable rolls; the
        /// parameterless overload creates a new one.
        /// </summary>
        public Randomizer(Random randomSource)
        {
            _randomSource = randomSource;
        }

        public Randomizer() : this(new Random())
        {
        }

        public int GetRandomWounds() => GetD5Number();

        public int GetMalignancyRoll() => GetD100Number();

        public int GetRandomCharacterisitcModifier() => GetD10Number();

        /// <summary>
        /// Counts the thresholds the d10 roll reaches, in list order, and stops at the first one it
        /// misses, so later thresholds are never checked. With [5, 9], a roll of 3 gives 0, a 7
        /// gives 1 and a 9 gives 2; an empty list gives 0.
        /// </summary>
        public int GetFateBonus(IReadOnlyList<int> fateThresholds)
        {
            var roll = GetD10Number();
            var fatePointsCount = 0;
            foreach (var fateThreshold in fateThresholds)
            {
                if (roll >= fateThreshold)
                {
                    fatePointsCount++;
                }
                else
                {
                    return fatePointsCount;
                }
            }
            return fatePointsCount;
        }

        /// <summary>
        /// The sum of five d10 rolls, so the result ranges from 5 to 50.
        /// </summary>
        public int GetLightMutationRoll()
        {
            var result = 0;
            for (int i = 0; i < 5; i++)
            {
                result += GetD10Number();
            }
            return result;
        }

        public int GetHardMutationRoll()
        {
            // Starting at 100 forces the first roll, and any 100 is rerolled, so results range
            // from 1 to 99.
            var currentRoll = 100;
            while (currentRoll == 100)
            {
                currentRoll = GetD100Number();
            }
            return currentRoll;
        }

        public int GetLightRandomPoints() => GetD5Number();

        public int GetHardRandomPoints() => GetD10Number();

        public int GetStandardCharacteristicValue() => GetD10Number() + GetD10Number();

        /// <summary>
        /// Maps a d100 roll to an index from 0 to 24. Rolls 1 and 100 are single-value bands, most
        /// bands are four wide, and the bands from 34 to 59 are five or six wide. For example, 37
        /// gives 9 and 47 gives 11.
        /// </summary>
        public int GetDivinationIndex() => GetD100Number() switch
        {
            1 => 0,
            >= 2 and <= 5 => 1,
            >= 6 and <= 9 => 2,
            >= 10 and <= 13 => 3,
            >= 14 and <= 17 => 4,
            >= 18 and <= 21 => 5,
            >= 22 and <= 25 => 6,
            >= 26 and <= 29 => 7,
            >= 30 and <= 33 => 8,
            >= 34 and <= 38 => 9,
            >= 39 and <= 43 => 10,
            >= 44 and <= 49 => 11,
            >= 50 and <= 54 => 12,
            >= 55 and <= 59 => 13,
            >= 60 and <= 63 => 14,
            >= 64 and <= 67 => 15,
            >= 68 and <= 71 => 16,
            >= 72 and <= 75 => 17,
            >= 76 and <= 79 => 18,
            >= 80 and <= 83 => 19,
            >= 84 and <= 87 => 20,
            >= 88 and <= 91 => 21,
            >= 92 and <= 95 => 22,
            >= 96 and <= 99 => 23,
            100 => 24,
            _ => throw new IndexOutOfRangeException()
        };

        private int GetD100Number() => GetRandomNumber(100);

        private int GetD10Number() => GetRandomNumber(10);

        private int GetD5Number() => GetRandomNumber(5);

        /// <summary>
        /// Random.Next excludes its upper bound, hence maxValue + 1; so GetRandomNumber(10) returns
        /// 1 to 10.
        /// </summary>
        private int GetRandomNumber(int maxValue) => _randomSource.Next(1, maxValue + 1);
    }
}
