-- The sample game: reports its loading stages to the lobby, then closes the loading screen.
function Main(gameID, gameName, resUpdateBytes)
    print("[SampleGame] Main " .. gameName)
    for stage = 3, 5 do
        LuaFramework.LuaHelper.SendNotification("LoadingStageProgress", {gameID = gameID, gameName = gameName, stage = stage, progress = 1, resUpdateBytes = resUpdateBytes})
    end
    LuaFramework.LuaHelper.SendNotification("LoadingFinished", {delayTime = 1})
end
