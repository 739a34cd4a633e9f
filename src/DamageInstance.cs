public class DamageInstance
{
}
