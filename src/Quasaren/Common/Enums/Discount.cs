namespace Quasaren.Common.Enums
{
    /// <summary>
    /// Discount kind of a POS colour/event rule (Pos.ColorsRabatTyp, Condition.EventsRabatTyp), in
    /// the order of the rule's combo box: blank (either kind), percent, amount.
    /// </summary>
    public enum Discount
    {
        Both = 0,
        Percent = 1,
        Currency = 2
    }
}
