/// <summary>
/// The physics layers of the world objects that the ragdoll's body parts touch (8 is the player,
/// 9 the actor's head).
/// </summary>
public enum Layers
{
    DogTrampoline = 10,
    DogEdge = 11,
    DogDeath = 12,
    WorldEdge = 13,
}
