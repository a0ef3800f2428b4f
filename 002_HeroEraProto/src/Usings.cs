// The game's own enums of the first commit stand in these namespaces (PID, SDKType, PendantType,
// PayType, PlayerState...), and the LitJson package its JsonData; the files use them unqualified.
global using com.zalvevex.conquer.model.helper;
global using com.zalvevex.conquer.datebase;
global using com.zalvevex.conquer.model;
global using com.zalvevex.conquer.serverdata;
global using LitJson;
