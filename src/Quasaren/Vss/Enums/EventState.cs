namespace Quasaren.Vss.Enums
{
    public enum EventState
    {
        /// <summary>
        /// The negative values are query and lookup markers, not states of a real event.
        /// </summary>
        Any = -2, // характеризует  событие любого статуса

        Unknown = -1, // характеризует  событие несуществующего регистра

        None = 0, // характеризует любое событие
        // под this статусом  клиент назначается. Регистр на сервере не заводится

        Begin = 1, // характеризует  начало события

        End = 2, // характеризует конец события

        /// <summary>
        /// Begin, End and Update follow None in order as 1, 2 and 3.
        /// </summary>
        Update = 3, // обновление

        // Other spellings used by callers
        Start = Begin,
        Stop = End,
        Ignore = Any,
        Undefined = Unknown,

        ON = Begin,
        OFF = End,
        Lost = 4,
        Return = 5
    }
}
