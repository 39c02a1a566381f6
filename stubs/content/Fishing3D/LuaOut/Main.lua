-- Fishing3D: loads its prefabs, makes the scene from the Fishing3D one, reports loading finished, then joins the fish server
-- (dotnet run --project stubs/Servers -- fish --port 18081). Requests are protobuf encoded by hand:
-- 100 CReqLogin{1: usercode}, 103 CReqSelectDesk{} (desk 0, first free seat).
local prefabs = { 'Fishing3D', 'FTurretPanel', 'FTurret', 'FDropScoreCardPanel', 'FDropGoldPanel', 'FBubblePanel', 'FSkillPanel',
    'ClearScene_Wave_0', 'ClearScene_Wave_1', 'Fish1', 'Fish2', 'Fish3' }
FishServer = { host = '127.0.0.1', port = 18081, usercode = 'u1' }

function Main(gameID, gameName, resUpdateBytes)
    local H = LuaFramework.LuaHelper
    local rm = H.GetResourceManager(gameName)
    H.AddAudioManager(gameName)
    local left = #prefabs
    for _, name in ipairs(prefabs) do
        rm:LoadAsset('Prefabs', name, false, function(obj)
            if name == 'Fishing3D' then UnityEngine.Object.Instantiate(obj) end
            left = left - 1
            if left == 0 then
                H.SendNotification('LoadingFinished', gameName)
                local net = H.GetNetworkManager():CreateNetServicesInstance(gameName)
                net:ConnectServer(FishServer.host, FishServer.port)
                net:SendLuaPacket(100, '\10' .. string.char(#FishServer.usercode) .. FishServer.usercode)
                net:SendLuaPacket(103, '')
            end
        end)
    end
end
