public class PassiveAbility : Ability
{
}
