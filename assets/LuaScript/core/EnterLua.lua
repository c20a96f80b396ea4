-- Entry script that ULuaMgr runs first: the globals the C# side calls, in their plainest working form.

-- Log functions; LuaHelper.StartAdmin points Flow and LogNet at Error.
Logger = {
	Error = CyteTia.LuaHelper.LogError,
	Flow = CyteTia.LuaHelper.LogFlow,
	LogNet = CyteTia.LuaHelper.LogNet,
}

Library = {}

-- A class whose instances (setmetatable(obj, cls)) find its members and then those of base.
function Library:NewClass(base)
	local cls = setmetatable({}, { __index = base })
	cls.__index = cls
	return cls
end

-- Calls t:name(...) when t has such a function.
function Library.CallTableFunc(t, name, ...)
	local f = t and t[name]
	if type(f) == "function" then
		return f(t, ...)
	end
end

-- The base of the panel classes that LuaBehaviour makes ("X = Library:NewClass(UIPanel)").
UIPanel = Library:NewClass(nil)
local panels = {}

function UIPanel.NewPanel(cls, moduleName)
	local panel = setmetatable({ moduleName = moduleName }, cls)
	panels[moduleName] = panel
	return panel
end

-- Returns the flags of the lifecycle calls the panel wants (bAwake, bStart, bUpdate ...): those its class sets.
function UIPanel:InitializeMono(gameObject)
	self.gameObject = gameObject
	return self.monoFlags or {}
end

function UIPanel:SetUserData(data)
	self.userData = data
end

function DelPanel(moduleName)
	panels[moduleName] = nil
end

-- The open panel whose uiid (set by its class) is the given one.
function GetPanelByUIID(uiid)
	for _, panel in pairs(panels) do
		if panel.uiid == uiid then
			return panel
		end
	end
end

-- The Lua systems, in order. Each may have Initialize, UnInitialize, GetServiceState, Update, FixedUpdate, LateUpdate,
-- OnSrvDisConnected, OnSrvReConnected and OnSrvReconnectLogin, called by SysInLuaMgr through the functions below.
YlmSystems = {}

local function each(name, ...)
	for _, sys in ipairs(YlmSystems) do
		if sys[name] then
			sys[name](sys, ...)
		end
	end
end

function YlmSysInitialize() each("Initialize") end
function YlmSysUnInitialize() each("UnInitialize") end
function YlmSysUpdate() each("Update") end
function YlmSysFixedUpdate() each("FixedUpdate") end
function YlmSysLateUpdate() each("LateUpdate") end
function YlmSysOnSrvDisConnected(connector) each("OnSrvDisConnected", connector) end
function YlmSysOnSrvReConnected(connector) each("OnSrvReConnected", connector) end
function YlmSysOnSrvReconnectLogin(connector) each("OnSrvReconnectLogin", connector) end

-- eServiceState: 1 Initialized, 2 Initializing (while a system still reports otherwise).
function YlmSysGetServiceState()
	for _, sys in ipairs(YlmSystems) do
		if sys.GetServiceState and sys:GetServiceState() ~= 1 then
			return 2
		end
	end
	return 1
end

-- Calls sysName:funcName(...) on the system table of that global name, when it has the function.
function YlmCallSysFunc(sysName, funcName, ...)
	return Library.CallTableFunc(_G[sysName], funcName, ...)
end

CalrinorCallSysFunc = YlmCallSysFunc

-- Prints the global of that name (each field of a table).
function PrintLua(name)
	local value = _G[name]
	if type(value) == "table" then
		for k, v in pairs(value) do
			print(name .. "." .. tostring(k), v)
		end
	else
		print(name, value)
	end
end

ylmEnterLua_LoadedSucc = true
