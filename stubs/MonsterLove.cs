// Stand-in for the MonsterLove state machine library: only its namespace, which AdvertisingNetwork.cs uses.
namespace MonsterLove.StateMachine {
}
