-- The game's Lua entry. It holds the functions that C# calls by name.

-- A coin of OilBezier reached its end.
function OilBehaviorComplete(go)
    print("OilBehaviorComplete", go)
end

-- Ad events from TopOnAdManager: the message is the JSON its listener built.
AdManager = {}
function AdManager:TopOnCallBack(msg, param)
    print("AdManager:TopOnCallBack", msg, param)
end

-- The platform logged the player out.
function Logout()
    print("Logout")
end

-- The platform asks to leave the game.
function ShowExitDialog()
    print("ShowExitDialog")
end
