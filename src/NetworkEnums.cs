/// <summary>
/// Enum types for network connection state, disconnect causes, join modes, how rigidbody and
/// transform data are serialized, log levels, RPC target groups and view synchronization modes.
/// </summary>
public enum ConnectionState
{
    Disconnected = 0,
    Connecting = 1,
    Connected = 2,
    Disconnecting = 3,
    InitializingApplication = 4
}

public enum DisconnectCause
{
    /// <summary>
    /// These codes have fixed numeric values and are not listed in numeric order, so keep each
    /// value when members are moved or added.
    /// </summary>
    ExceptionOnConnect = 1023,
    TimeoutDisconnect = 1040,
    InternalReceiveException = 1039,
    DisconnectByServer = 1041,
    DisconnectByServerLogic = 1043,
    DisconnectByServerUserLimit = 1042,
    Exception = 1026
}

internal enum JoinType
{
    CreateGame = 0,
    JoinGame = 1,
    JoinRandomGame = 2
}

public enum OnSerializeRigidBody
{
    OnlyVelocity = 0,
    OnlyAngularVelocity = 1,
    All = 2
}

public enum OnSerializeTransform
{
    OnlyPosition = 0,
    OnlyRotation = 1,
    OnlyScale = 2,
    PositionAndRotation = 3,
    All = 4
}

public enum PhotonLogLevel
{
    ErrorsOnly = 0,
    Informational = 1,
    Full = 2
}

public enum PhotonTargets
{
    All = 0,
    Others = 1,
    MasterClient = 2,
    AllBuffered = 3,
    OthersBuffered = 4
}

public enum ViewSynchronization
{
    Off = 0,
    ReliableDeltaCompressed = 1,
    Unreliable = 2
}
