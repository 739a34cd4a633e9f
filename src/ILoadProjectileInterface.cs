/// <summary>
/// Implementers supply projectile indexes as an int array.
/// </summary>
public interface ILoadProjectileInterface {
    int[] GetProjectileIndex();
}
