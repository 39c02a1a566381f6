-- Fishing3D: loads its prefabs, makes the scene from the Fishing3D one, reports loading finished, then joins the fish server
-- (dotnet run --project stubs/Servers -- fish --port 18081). Requests are protobuf encoded by hand:
-- 100 CReqLogin{1: usercode}, 103 CReqSelectDesk{} (desk 0, first free seat), 113 CReqPayInMatch{1: deskid, 2: seatindex}.
-- In the match room (102 SRspRoomSetting{2: roomtype 3}) it pays in once seated (104 SRspSelectDesk{1: state, 3: deskid,
-- 4: seatindex}) and again on Fishing3D.RemindRestartMatch. The back button quits the scene, leaves the desk and the game.
local prefabs = { 'Fishing3D', 'FTurretPanel', 'FTurret', 'FDropScoreCardPanel', 'FDropGoldPanel', 'FBubblePanel', 'FSkillPanel',
    'ClearScene_Wave_0', 'ClearScene_Wave_1', 'Fish1', 'Fish2', 'Fish3' }
FishServer = { host = '127.0.0.1', port = 18081, usercode = 'u1' }

-- The varint field n of a protobuf body, nil when absent (length-delimited fields are skipped).
local function field(s, n)
    local i = 1
    local function varint()
        local v, m, b = 0, 1
        repeat b = s:byte(i); i = i + 1; v = v + b % 128 * m; m = m * 128 until b < 128
        return v
    end
    while i <= #s do
        local key, v = varint(), varint()
        if key % 8 == 2 then i = i + v elseif key // 8 == n then return v end
    end
end

-- Desk and seat below 128, one byte each.
function FishServer.PayIn()
    FishServer.net:SendLuaPacket(113, string.char(8, FishServer.desk, 16, FishServer.seat))
end

function Main(gameID, gameName, resUpdateBytes)
    local H = LuaFramework.LuaHelper
    local rm = H.GetResourceManager(gameName)
    H.AddAudioManager(gameName)
    H.RegisterCommand('Fishing3D.RemindRestartMatch', { Execute = FishServer.PayIn }, false)
    local left = #prefabs
    for _, name in ipairs(prefabs) do
        rm:LoadAsset('Prefabs', name, false, function(obj)
            if name == 'Fishing3D' then
                local back = UnityEngine.Object.Instantiate(obj):GetComponentInChildren(typeof(tk2dUIItem))
                back.OnClick = back.OnClick + function()
                    H.SendNotification('Fishing3D.QuitScene', nil)
                    H.GetNetworkManager():RemoveNetServicesInstance(gameName)
                    H.SendNotification('QuitGame', gameName)
                end
            end
            left = left - 1
            if left == 0 then
                H.SendNotification('LoadingFinished', gameName)
                local net = H.GetNetworkManager():CreateNetServicesInstance(gameName)
                FishServer.net = net
                net.OnConnect = net.OnConnect + function(code)
                    if code ~= 0 then
                        UnityEngine.MonoBehaviour.print(string.format('[Fishing3D] could not reach the fish server at %s:%d (code %d)', FishServer.host, FishServer.port, code))
                    end
                end
                net.OnLuaDispatchPacket = function(pack)
                    if pack.msgID == 102 then FishServer.match = field(pack.msgPack, 2) == 3 end
                    if pack.msgID == 104 and FishServer.match and field(pack.msgPack, 1) == 1 then
                        FishServer.desk, FishServer.seat = field(pack.msgPack, 3) or 0, field(pack.msgPack, 4) or 0
                        FishServer.PayIn()
                    end
                end
                net:ConnectServer(FishServer.host, FishServer.port)
                net:SendLuaPacket(100, '\10' .. string.char(#FishServer.usercode) .. FishServer.usercode)
                net:SendLuaPacket(103, '')
            end
        end)
    end
end
