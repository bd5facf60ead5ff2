# Stand-in for Winlogbeat's uninstall script: deletes the winlogbeat service.
sc.exe delete winlogbeat
