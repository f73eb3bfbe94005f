-- The game's Lua entry. It holds the functions that C# calls by name.

-- A coin of OilBezier reached its end.
function OilBehaviorComplete(go)
    print("OilBehaviorComplete", go)
end
